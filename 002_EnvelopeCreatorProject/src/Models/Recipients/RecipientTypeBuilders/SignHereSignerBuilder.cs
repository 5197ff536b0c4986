/*
 * Builds the signers JSON array for plain signers. Each recipient becomes an object holding its
 * escaped email and name, followed by the common info, signature info and sign tabs produced by
 * the base class helpers. GetRecipientsData then wraps the base output in "signers":[...].
 */
using System.Collections.Generic;
using EnvelopeCreatorProject.DocusignAPI;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients.RecipientTypeBuilders
{
    internal class SignHereSignerBuilder : SignerRecipientsBuilder
    {
        internal SignHereSignerBuilder(List<Tab> signHereTabs, List<Tab> initialsTabs, List<Tab> dataSignFields)
                                                                    : base(signHereTabs, initialsTabs, dataSignFields)
        {
        }

        protected override string GetData(Recipient recipient)
        {
            return $"{{\"email\":{JsonConvert.ToString(recipient.Email)},\"name\":{JsonConvert.ToString(recipient.UserName)},{GetRecipientCommonInfo(recipient)},{GetSignatureInfoTo(recipient)}{GetSignTabs(recipient)}}}";
        }

        internal override string GetRecipientsData()
        {
            return "\"signers\":[" + base.GetRecipientsData() + "]";
        }
    }
}
