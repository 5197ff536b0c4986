/*
 * Shared base for signer kinds that carry tabs. It keeps three tab lists (sign-here, initials and
 * date-signed) and, for each recipient, picks the tabs whose RecipientID matches the recipient's
 * ID. It writes them in a "tabs" object next to optional signature info. Its own GetData gives an
 * empty entry; InPersonSignersBuilder overrides it and calls GetSignatureInfoTo and GetSignTabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.Models.Signers;
using EnvelopeCreatorProject.Exceptions;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients
{
    internal class SignerRecipientsBuilder : RecipientTypeBuilder
    {
        private readonly List<Tab> _signHereTabs;
        private readonly List<Tab> _initialsTabs;
        private readonly List<Tab> _dataSignFields;

        internal SignerRecipientsBuilder(List<Tab> signHereTabs, List<Tab> initialsTabs, List<Tab> dataSignFields)
        {
            // The lists are kept by reference, so tabs added to them later still show up when
            // recipients are built. A null list makes GetTabs throw.
            _signHereTabs = signHereTabs;
            _initialsTabs = initialsTabs;
            _dataSignFields = dataSignFields;
        }

        protected override string GetData(Recipient objRecipient)
        {
            return string.Empty;
        }

        /// <summary>
        /// Theses are attributes that every recipient in the inPersonSigner array and signer array will have. 
        /// </summary>
        protected string GetTabs(List<Tab> tabs, Recipient objRecipient, string name)
        {
            List<Tab> currentTabs = tabs.FindAll(tab => tab.RecipientID == objRecipient.ID);
            // A recipient with no matching tab gives an empty string, which GetTabSection then
            // drops. Otherwise the result looks like "signHereTabs":[{...},{...}].
            return !currentTabs.Any() ? string.Empty : string.Format("{0}{1}{0}:[{2}]", "\"", name, string.Join(",", currentTabs.Select(getTabMetaData)));
        }

        protected string getTabMetaData(Tab tab)
        {
            // The verbatim string keeps line breaks and spaces, which JSON allows between tokens.
            // Every value is quoted except optional, which is a bare literal: Optional true gives
            // "True".ToLower(), that is true.
            return string.Format(@"{{{0}xPosition{0}:{0}{1}{0},
                                    {0}yPosition{0}:{0}{2}{0}, 
                                 {0}documentId{0}:{0}{3}{0},
                                {0}pageNumber{0}:{0}{4}{0},
                                {0}recipientId{0}:{0}{5}{0},
                                {0}optional{0}:{6}}}", "\"",
                                                    JsonText(tab.XPosition),
                                                    JsonText(tab.YPosition),
                                                    JsonText(tab.DocumentID),
                                                    JsonText(tab.PageNumber),
                                                    JsonText(tab.RecipientID),
                                                    tab.Optional.ToString().ToLower());
        }

        /// <summary>
        /// FontStyle is written by its ToString name without escaping, while signature name and
        /// initials go through JsonText.
        /// </summary>
        protected string GetSignatureInfoTo(Recipient objRecipient)
        {
            // With no signature info, this returns empty; otherwise the object ends with a comma so
            // the tabs can follow.
            return objRecipient.SignatureInfo == null
                       ? string.Empty
                       : String.Format(
                           "{0}signatureInfo{0}:{{{0}fontStyle{0}:{0}{1}{0},{0}signatureName{0}:{0}{2}{0},{0}signatureInitials{0}:{0}{3}{0}}},",
                           "\"",
                           objRecipient.SignatureInfo.FontStyle.ToString(),
                           JsonText(objRecipient.SignatureInfo.SignatureName),
                           JsonText(objRecipient.SignatureInfo.SignatureInitials));
        }

        private static string JsonText(object value)
        {
            if (value == null) return string.Empty;
            string quoted = JsonConvert.ToString(value.ToString() ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// A recipient with sign-here and date tabs but no initials gives
        /// "tabs":{"signHereTabs":[...],"dateSignedTabs":[...]}. With no tabs at all the result is
        /// "tabs":{}.
        /// </summary>
        protected string GetSignTabs(Recipient objRecipient)
        {
            //The array tabs will filter all valid tabs.
            return string.Format("{0}tabs{0}:{{{1}}}", "\"", GetTabSection(new[] {GetTabs(_signHereTabs, objRecipient, "signHereTabs"),
                                                                             GetTabs(_initialsTabs, objRecipient, "initialHereTabs"),
                                                                             GetTabs(_dataSignFields, objRecipient, "dateSignedTabs")}));
        }

        private string GetTabSection(params string[] tabs)
        {
            // Dropping empty sections puts commas only between the sections present, so no
            // leading, trailing or doubled comma appears.
            return String.Join(",", tabs.AsEnumerable().Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
