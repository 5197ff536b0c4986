/*
 * Collects identity-check JSON fields for a recipient in a StringBuilder that subclasses reach
 * through the protected field. Each Build call appends one more line.
 */
using System.Text;
using EnvelopeCreatorProject.DocusignAPI;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
    public abstract class AuthTypeBuilder
    {
        protected StringBuilder _objRecipient;

        protected AuthTypeBuilder()
        {
            _objRecipient = new StringBuilder();
        }

        public void Build(Recipient recipient)
        {
            // The line ends with a comma, so whatever follows must be another property.
            // RequireIDLookup is written as its ToString text in quotes, and a null
            // RecipientAuthentication throws NullReferenceException.
            _objRecipient.AppendLine(string.Format("{0}requireIdLookup{0}:{0}{1}{0},{0}idCheckConfigurationName{0}:{0}{2}{0},",
                                                   "\"",
                                                   recipient.RecipientAuthentication.RequireIDLookup,
                                                   JsonText(recipient.RecipientAuthentication.IDCheckConfigurationName)));
        }

        private static string JsonText(object value)
        {
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
