/*
 * Drives the library end to end against one signing-service host. One DocusignTokenHandler issues
 * the token and later revokes it. The same token and host feed the account lookup and the envelope
 * call in between. Revocation runs last, after every call that needs the token.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EnvelopeCreatorProject;
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;
using EnvelopeCreatorProject.Models;

namespace EnvelopeCreatorExample
{
    /// <summary>
    /// Gets a token, shows its account, sends one envelope to a signer and a carbon copy, and
    /// revokes the token. The first argument is the signing service host (default localhost:8443).
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            string environmentURL = args.Length > 0 ? args[0] : "localhost:8443";
            var handler = new DocusignTokenHandler("<INTEGRATOR_KEY>", "v2");

            string token = handler.getDocusignOauth2Token("host.user@mail.example", "<PASSWORD>", environmentURL);
            Console.WriteLine("Token: " + token);

            DocusignAccountInformation information = handler.getAccountInformation(token, environmentURL);
            // If getAccountInformation gives null, or an object whose loginAccounts is null, the
            // loop runs over an empty list and prints nothing instead of throwing.
            foreach (DocusignAccounts account in information?.loginAccounts ?? new List<DocusignAccounts>())
                Console.WriteLine($"Account: {account.name} ({account.accountId}) {account.baseUrl}");

            // The one SignHere tab is tied to Ann and to the only document through RecipientID "1"
            // and DocumentID "1". Routing orders 1 and 2 put the signer ahead of the copy.
            var envelope = new EnvelopeData
            {
                MailSubject = "Please sign the agreement",
                MailBody = "The agreement is attached.",
                Documents = new List<DocusignDocument>
                {
                    new DocusignDocument { ID = 1, Order = 1, FileName = "agreement.pdf", PDF = Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n") }
                },
                Recipients = new List<Recipient>
                {
                    new Recipient { ID = "1", RoutingOrder = 1, UserName = "Ann Signer", Email = "ann@mail.example", RecipientType = new Signer() },
                    new Recipient { ID = "2", RoutingOrder = 2, UserName = "Carl Copy", Email = "carl@mail.example", RecipientType = new CarbonCopy() }
                },
                Tabs = new List<Tab>
                {
                    new Tab { RecipientID = "1", DocumentID = "1", PageNumber = "1", XPosition = "100", YPosition = "650", Type = TabTypeCode.SignHere }
                }
            };
            // CreateEnvelope gets the token and host from this object, not from the handler, so
            // both values are passed again here.
            var authentication = new AccountAuthentication { AuthToken = token, SenderToken = "", EnvironmentURL = environmentURL };
            // The transporter is built with the same integrator key and API version as the token
            // handler above.
            EnvelopeResult result = new EnvelopeTransporterCreator("<INTEGRATOR_KEY>", "v2").CreateEnvelope(authentication, envelope);
            Console.WriteLine($"EnvelopeResult: {result.ErrorCode} - {result.Message} - {result.EnvelopeResponse}");

            Console.WriteLine("Revoke: " + handler.revokeDocusignOauth2Token(token, environmentURL));
        }
    }
}
