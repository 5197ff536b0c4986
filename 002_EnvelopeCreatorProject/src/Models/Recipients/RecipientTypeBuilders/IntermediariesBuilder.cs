/*
 * Writes intermediary recipients into an "intermediaries" array. Each entry adds whether the
 * recipient inherits email notification settings and may edit recipient emails and names.
 */
using EnvelopeCreatorProject.DocusignAPI;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients.RecipientTypeBuilders
{
    internal class IntermediariesBuilder : RecipientTypeBuilder
    {
        protected override string GetData(Recipient recipient)
        {
            // RecipientType must be an Intermediary, or the casts throw InvalidCastException. The
            // three flags are not escaped and show as their ToString text in quotes, for example
            // "False".
            return string.Format("{{{0}email{0}:{0}{1}{0},{0}name{0}:{0}{2}{0},{0}inheritEmailNotificationConfiguration{0}:{0}{3}{0},{0}canEditRecipientEmails{0}:{0}{4}{0},{0}canEditRecipientNames{0}:{0}{5}{0},{6}}}",
                                    "\"",
                                    JsonText(recipient.Email),
                                    JsonText(recipient.UserName),
                                    recipient.InheritEmailNotificationConfiguration,
                                    ((DocusignAPI.RecipientType.Intermediary)recipient.RecipientType).CanEditEmail,
                                    ((DocusignAPI.RecipientType.Intermediary)recipient.RecipientType).CanEditName,
                                    this.GetRecipientCommonInfo(recipient));
        }

        internal override string GetRecipientsData()
        {
            // An empty builder yields "intermediaries":[].
            return "\"intermediaries\":[" + base.GetRecipientsData() + "]";
        }

        private static string JsonText(object value)
        {
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
