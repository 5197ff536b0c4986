/*
 * Writes the recipients JSON object by grouping recipients under one builder per type. BuildTo
 * splits the tabs into sign-here and initial lists and creates a new builder for each
 * RecipientTypeCode. It then feeds every recipient to the builder for its code and joins the
 * output of the codes that are actually present. Only the Signer and InPersonSigner builders
 * receive tabs and date-signed fields, and only the in-person one receives the host.
 */
using System.Linq;
using System.Text;
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;
using EnvelopeCreatorProject.Models.Recipients;
using EnvelopeCreatorProject.Models.Recipients.RecipientTypeBuilders;
using EnvelopeCreatorProject.Models.Signers;

namespace EnvelopeCreatorProject.Models.Builders
{
    internal class EnvelopeRecipientBuilder : IEnvelopeBuilder
    {
        private readonly System.Collections.Generic.List<Recipient> _recipients;
        private readonly System.Collections.Generic.List<Tab> _tabs;
        private readonly System.Collections.Generic.List<Tab> _dateSignedFields;
        private readonly HostSigner _host;

        public EnvelopeRecipientBuilder(System.Collections.Generic.List<Recipient> recipients,
                                        System.Collections.Generic.List<Tab> tabs,
                                        System.Collections.Generic.List<Tab> dateSignedFields,
                                        HostSigner host)
        {
            _recipients = recipients;
            _tabs = tabs;
            _dateSignedFields = dateSignedFields;
            _host = host;
        }

        public void BuildTo(System.Text.StringBuilder strBuilder)
        {
            // Tabs of any other type are not used here; only these two lists and the date-signed
            // fields reach the signer builders.
            var singTabs = _tabs.Where(t => t.Type == TabTypeCode.SignHere).ToList();
            var initialTabs = _tabs.Where(t => t.Type == TabTypeCode.InitialHere).ToList();

            var signHandlers = new System.Collections.Generic.Dictionary<RecipientTypeCode, RecipientTypeBuilder>
            {
                {RecipientTypeCode.CarbonCopy, new CarbonCopiesBuilder()},
                {RecipientTypeCode.Signer,new SignHereSignerBuilder(singTabs, initialTabs, _dateSignedFields)},
                {RecipientTypeCode.InPersonSigner,new InPersonSignersBuilder(singTabs, initialTabs, _dateSignedFields,_host)},
                {RecipientTypeCode.Agent, new AgentsBuilder()},
                {RecipientTypeCode.CertifiedDelivery, new CertifiedDeliveriesBuilder()},
                {RecipientTypeCode.Editor, new EditorsBuilder()},
                {RecipientTypeCode.Intermediary, new IntermediariesBuilder()}
            };
            // Recipient.GetType throws RecipientTypeNullException for a recipient with no type,
            // which stops the build before any recipients text is written.
            _recipients.ForEach(r => signHandlers[r.GetType()].AddRecipientData(r));
            strBuilder.AppendLine("\"recipients\":{");
            // Each recipient type present gives its array once, however many recipients it holds.
            strBuilder.AppendLine(string.Join(",", _recipients.Select(r => r.GetType()).Distinct().Select(t => signHandlers[t].GetRecipientsData())));
            // No trailing comma is written, so this object must be the last property of the
            // envelope JSON.
            strBuilder.AppendLine("}");
        }
    }
}
