/*
 * Extends the base recipient authentication with phone settings, which PhoneAuthTypeBuilder casts
 * to and writes as the phoneAuthentication JSON object.
 */
using System.Collections.Generic;

namespace EnvelopeCreatorProject.DocusignAPI
{
    public class PhoneRecipientAuthentication :DocusignAPI.Authentication.RecipientAuthentication
    {
        public IEnumerable<string> SenderProvidedNumbers { get; set; }
        public bool RecipMayProvideNumber { get; set; }
        public bool ValidateRecipProvidedNumber { get; set; }
        public bool RecordVoicePrint { get; set; }

        public PhoneRecipientAuthentication()
        {
            // Starts as an empty list, so the builder's Select produces an empty array instead of
            // throwing on null.
            SenderProvidedNumbers = new List<string>();
        }
    }
}
