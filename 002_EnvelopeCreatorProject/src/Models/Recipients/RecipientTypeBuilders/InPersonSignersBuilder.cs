/*
 * Writes in-person signers, all hosted by the one HostSigner given to the constructor. The tab
 * lists go to SignerRecipientsBuilder, which picks each signer's tabs and signature info. This
 * class adds host, signer and role fields and wraps every entry in an "inPersonSigners" array.
 */
using System;
using System.Collections.Generic;
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.Models.Signers;
using EnvelopeCreatorProject.Exceptions;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients.RecipientTypeBuilders
{
    internal class InPersonSignersBuilder : SignerRecipientsBuilder
    {
        private readonly HostSigner _host;

        internal InPersonSignersBuilder(List<Tab> signTabs, List<Tab> initialsTabs, List<Tab> dataSignFields, HostSigner host) : base(signTabs, initialsTabs, dataSignFields)
        {
            _host = host;
        }
        protected override string GetData(Recipient objRecipient)
        {
            // The host is checked for every recipient. A missing host, email or name therefore
            // throws SignerHostNullException on the first AddRecipientData call, and no entry is
            // kept.
            if (_host == null || String.IsNullOrEmpty(_host.HostEmail) || String.IsNullOrEmpty(_host.HostName))
                throw new SignerHostNullException(); 
            // The info part ends with routingOrder, so this comma separates it from signatureInfo.
            // When signatureInfo is present it brings its own trailing comma; when it is absent
            // the comma goes straight before "tabs".
            return string.Format("{{{0},{1}{2}}}",
                                 GetRecipientInPersonInfo(objRecipient),
                                 GetSignatureInfoTo(objRecipient),
                                 GetSignTabs(objRecipient));
        }

        private string GetRecipientInPersonInfo(Recipient recipient)
        {
            return string.Format("{0}hostEmail{0}:{0}{1}{0},{0}hostName{0}:{0}{2}{0},{0}signerName{0}:{0}{3}{0},{0}signerEmail{0}:{0}{4}{0},{0}roleName{0}:{0}{5}{0},{6}",
                                 "\"",
                                 JsonText(_host.HostEmail),
                                 JsonText(_host.HostName),
                                 JsonText(recipient.UserName),
                                 JsonText(recipient.Email),
                                 JsonText(recipient.RoleName),
                                 this.GetRecipientCommonInfo(recipient)
                                 );
                        
        }
        internal override string GetRecipientsData()
        {
            return  "\"inPersonSigners\":[" + base.GetRecipientsData() + "]";
        }

        private static string JsonText(object value)
        {
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
