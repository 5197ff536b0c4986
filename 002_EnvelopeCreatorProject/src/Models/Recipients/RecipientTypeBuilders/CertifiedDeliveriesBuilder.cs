/*
 * Writes certified-delivery recipients as JSON objects of email, name and the shared recipient
 * fields, gathered into a "certifiedDeliveries" array.
 */
using EnvelopeCreatorProject.DocusignAPI;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients.RecipientTypeBuilders
{
    internal class CertifiedDeliveriesBuilder : RecipientTypeBuilder
    {
        protected override string GetData(Recipient objRecipient)
        {
            // A null email or name becomes an empty quoted value, and quotes or backslashes in
            // them are escaped by JsonText.
            return string.Format("{{{0}email{0}:{0}{1}{0},{0}name{0}:{0}{2}{0},{3}}}",
                                 "\"",
                                 JsonText(objRecipient.Email),
                                 JsonText(objRecipient.UserName),
                                 this.GetRecipientCommonInfo(objRecipient));
        }

        internal override string GetRecipientsData()
        {
            // Entries are comma-joined in the order AddRecipientData received them.
            return string.Format("{0}certifiedDeliveries{0}:[{1}]", "\"", base.GetRecipientsData());
        }

        private static string JsonText(object value)
        {
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
