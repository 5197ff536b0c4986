using System;
using EnvelopeCreatorProject.Exceptions;
using System.Net;

namespace EnvelopeCreatorProject.Models.Signers
{
    /// <summary>
    /// Sends on behalf of another user. It needs SenderToken and SenderMail in addition to the base
    /// AuthToken and BaseURL.
    /// </summary>
    public class SOBOSigner : OAuthSigner
    {
        /// <summary>
        /// Returns or sets the Sender Token obtained using GetSenderToken Method. 
        /// </summary>
        public string SenderToken { get; set; }

        /// <summary>
        /// Returns or sets the Sender email that will perform the Send On Behalf of operation. It shall be used with the token field in the header collection. 
        /// </summary>
        public string SenderMail { get; set; }

        /// <summary>
        /// Set the request headers need the signing process.
        /// </summary>
        /// <param name="request">The HttpWebRequest method to add the request headers at.</param>
        internal override void SetHeaderCollection(HttpWebRequest request)
        {
            // The bearer token is the sender's token, not AuthToken. AuthToken is only checked for
            // presence.
            request.Headers.Add("Authorization", "bearer " + SenderToken);
            request.Headers.Add("X-DocuSign-Act-As-User", SenderMail);
        }

        /// <summary>
        /// Validates if all needed parameters are setted properly.
        /// </summary>
        /// <returns>Returns true if the SendOnBehalf Signing process has all then it needs otherwise false. </returns>
        protected override bool ValidateAuthInfo()
        {
            // All four values must be non-empty, or GenerateEnvelope throws before building
            // anything.
            return !String.IsNullOrEmpty(SenderToken) && !String.IsNullOrEmpty(SenderMail)  && base.ValidateAuthInfo(); 
        }
    }
}
