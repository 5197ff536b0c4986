/*
 * Turns Agent recipients into JSON objects gathered in an "agents" array. Each object holds email,
 * name and the two edit flags, followed by the fields every recipient kind shares.
 */
using EnvelopeCreatorProject.DocusignAPI;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients
{
    internal class AgentsBuilder : RecipientTypeBuilder
    {
        protected override string GetData(Recipient recipient)
        {
            // RecipientType must be an Agent, or the casts throw InvalidCastException. The flags
            // are not escaped and show as their ToString text in quotes, such as "True".
            return string.Format("{{{0}email{0}:{0}{1}{0},{0}name{0}:{0}{2}{0},{0}canEditRecipientEmails{0}:{0}{3}{0},{0}canEditRecipientNames{0}:{0}{4}{0},{5}}}", 
                                    "\"", 
                                    JsonText(recipient.Email), 
                                    JsonText(recipient.UserName), 
                                    ((DocusignAPI.RecipientType.Agent)recipient.RecipientType).CanEditEmail, 
                                    ((DocusignAPI.RecipientType.Agent)recipient.RecipientType).CanEditName, 
                                    GetRecipientCommonInfo(recipient));
        }

        internal override string GetRecipientsData()
        {
            return string.Format("{0}agents{0}:[{1}]", "\"", base.GetRecipientsData());
        }

        private static string JsonText(object value)
        {
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
