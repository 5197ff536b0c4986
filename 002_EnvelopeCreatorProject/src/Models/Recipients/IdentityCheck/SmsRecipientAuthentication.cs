using System.Collections.Generic;
using System.Xml.Serialization;
using EnvelopeCreatorProject.DocusignAPI.Authentication;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
    /// <summary>
    /// Adds the phone numbers to the base authentication settings for SMS auth.
    /// </summary>
    public class SmsRecipientAuthentication : RecipientAuthentication
    {
        /// <summary>
        /// Sms Auth specific, returns or sets a list of Phone Numbers that can be used to send the PIN to. 
        /// </summary>
        public List<string> SenderProvidedNumbers { get; set; }
    }
}
