/*
 * Base for the builders that turn recipients of one kind into JSON text. AddRecipientData keeps
 * one object string per recipient in call order, the subclass GetData writes each object, and
 * GetRecipientsData joins them, which subclasses then wrap as a named array.
 * GetRecipientCommonInfo supplies the fields every kind shares.
 */
using System.Collections.Generic;
using System.Linq;
using EnvelopeCreatorProject.DocusignAPI;
using Newtonsoft.Json;
using EnvelopeCreatorProject.Models.Recipients.IdentityCheckBuilders;

namespace EnvelopeCreatorProject.Models.Recipients
{
    internal abstract class RecipientTypeBuilder
    {
        protected List<string> _recipients;

        internal RecipientTypeBuilder()
        {
            _recipients = new List<string>();
        }
        internal void AddRecipientData(Recipient objRecipient)
        {
            _recipients.Add(GetData(objRecipient));
        } 
        
        protected abstract string GetData(Recipient objRecipient);
        
        protected string GetRecipientCommonInfo(Recipient objRecipient)
        {
            // The identity-check text is placed straight before routingOrder with no separator
            // added, so it must bring its own trailing comma or be empty. A null
            // RecipientAuthentication throws NullReferenceException.
            return string.Format("{0}recipientId{0}:{0}{1}{0},{0}accessCode{0}:{0}{2}{0},{3}{0}routingOrder{0}:{0}{4}{0}",
                                 "\"",
                                 JsonText(objRecipient.ID),
                                 JsonText(objRecipient.AccessCode),
                                 GetIdentityCheckBuilder(objRecipient.RecipientAuthentication.IDCheckConfigurationName).Build(objRecipient),
                                 JsonText(objRecipient.RoutingOrder));
        }

        private static string JsonText(object value)
        {
            // Null gives an empty string. Otherwise JsonConvert escapes the text and the outer
            // quotes are cut off, so She said "hi" becomes She said \"hi\" and fits between the
            // quotes the format strings write.
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
        

        private IIdentityCheckBuilder GetIdentityCheckBuilder(string key)
        {
            Dictionary<string, IIdentityCheckBuilder> builders = new Dictionary<string, IIdentityCheckBuilder>
            {
                {"", new NoAuthTypeBuilder()}, 
                {"ID Check $", new IdCheckBuilderBuilder()},
                {"SMS Auth $", new SmsAuthTypeBuilder()},
                {"Phone Auth $", new PhoneAuthTypeBuilder()}, 
                {"Live ID", new SocialAuthTypeBuilder()},
                {"Facebook", new SocialAuthTypeBuilder()},
                {"Linkedin", new SocialAuthTypeBuilder()},
                {"Google", new SocialAuthTypeBuilder()},
                {"Salesforce", new SocialAuthTypeBuilder()},
                {"Twitter", new SocialAuthTypeBuilder()},
                {"Yahoo", new SocialAuthTypeBuilder()},
                {"OpenID", new SocialAuthTypeBuilder()}
            };

            // Null, empty and unlisted keys all give NoAuthTypeBuilder. Matching is exact and
            // case-sensitive, so "google" falls back to no authentication while "Google" gets
            // SocialAuthTypeBuilder.
            return string.IsNullOrEmpty(key) ? new NoAuthTypeBuilder() : (!builders.ContainsKey(key) ? new NoAuthTypeBuilder() : builders[key]);
        }

        internal virtual string GetRecipientsData()
        {
            return string.Join(",", _recipients);
        }
    }
}
