/*
 * Builds sample envelope objects (content, recipients, tabs, documents, settings, authentication)
 * and hand-assembled JSON text fragments for the same values, so tests can compare a serializer's
 * output with an expected string. The GetCorrect* methods feed one another: GetCorrectData gathers
 * documents, a single recipient, its sign-here and date-signed tabs, an empty host and
 * near-default settings. The GetBuilded* methods each append one block of key/value lines to a
 * caller-supplied StringBuilder and return that same builder, so calls can be chained. Nested
 * settings objects are serialized with Json.NET using camel-case property names.
 */
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;
using EnvelopeCreatorProject.Models;
using EnvelopeCreatorProject.Models.Recipients;
using EnvelopeCreatorProject.Models.Recipients.RecipientTypeBuilders;
using EnvelopeCreatorProject.Models.Signers;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Serialization;

namespace EnvelopeCreatorProject.Test.Classes
{
    using DocusignAPI.Authentication;

    internal partial class DataGenerator
    {
        /// <summary>
        /// The type string picks the recipient's role through GetSelectedRecipientType, so it must
        /// be one of that method's dictionary keys or a KeyNotFoundException is thrown.
        /// </summary>
        public EnvelopeData GetCorrectData(string type)
        {
            EnvelopeData envelope = new EnvelopeData
                                        {
                                            MailSubject = "Sign Subject Test",
                                            MailBody = "Sign Body for Test",
                                            Documents = this.GetCorrectDocuments(),
                                            Recipients = this.GetCorrectLstRecipients(type),
                                            Tabs = this.GetCorrectTabs(),
                                            DateSignedFields = this.GetCorrectDateSignedFields(),
                                            Host = this.GetHostSignerNull(),
                                            EnvelopeSettings = this.GetAllFalseSettings()
                                        };
            return envelope;
        }

        /// <summary>
        /// Returns credentials with SOBOFlag set and both a sender token and an auth token filled,
        /// taking the environment URL from the class's static EnvironmentURL member.
        /// </summary>
        public AccountAuthentication GetCorrectSoboAccountAuth()
        {
            AccountAuthentication accAuthentication = new AccountAuthentication
                                                          {
                                                              AuthToken = "<AUTH_TOKEN>",
                                                              EnvironmentURL = DataGenerator.EnvironmentURL,
                                                              SenderToken = "<SENDER_TOKEN>",
                                                              SOBOFlag = true
                                                          };
            return accAuthentication;
        }

        /// <summary>
        /// Host with both fields null; GetCorrectData uses this, so the default envelope carries an
        /// empty host rather than a null one.
        /// </summary>
        public HostSigner GetHostSignerNull()
        {
            HostSigner host = new HostSigner
                                  {
                                      HostEmail = null,
                                      HostName = null
                                  };
            return host;
        }

        /// <summary>
        /// Filled host, which gives InPersonSignersBuilder concrete host details when a test needs
        /// them.
        /// </summary>
        public HostSigner GetHostSigner()
        {
            HostSigner host = new HostSigner
            {
                HostEmail = "jdoe@mail.example",
                HostName = "John"
            };
            return host;
        }

        #region Methods for Result Builds

        /// <summary>
        /// Writes the body under emailBlurb and the subject under emailSubject, each line ending in
        /// a comma because further keys are expected to follow in the same object.
        /// </summary>
        public StringBuilder GetBuildedMail(StringBuilder strBuilder, string body, string subject)
        {
            strBuilder.AppendLine("\"emailBlurb\":\"" + body + "\",");
            strBuilder.AppendLine("\"emailSubject\":\"" + subject + "\",");
            return strBuilder;
        }

        /// <summary>
        /// Each document becomes one JSON object from GetTabMetaData, joined by commas inside a
        /// documents array; an empty list yields an empty array.
        /// </summary>
        public StringBuilder GetBuildedDocument(StringBuilder strBuilder, List<DocusignDocument> doc)
        {
            strBuilder.AppendLine("\"documents\":[");
            strBuilder.AppendLine(string.Join(",", doc.Select(GetTabMetaData)));
            strBuilder.AppendLine("],");
            return strBuilder;
        }

        /// <summary>
        /// Boolean flags are written as lowercase quoted strings, so true becomes "true" with
        /// quotes rather than a JSON boolean.
        /// </summary>
        public StringBuilder GetBuildedSettings(StringBuilder strBuilder, EnvelopeSettings settings)
        {
            strBuilder.AppendLine("\"allowMarkup\":\"" + settings.AllowMarkup.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"allowReassign\":\"" + settings.AllowReassign.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"allowRecipientRecursion\":\"" + settings.AllowRecipientRecursion.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"asynchronous\":\"" + settings.Asynchronous.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"authoritativeCopy\":\"" + settings.AuthoritativeCopy.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"autoNavigation\":\"" + settings.AutoNavigation.ToString().ToLower() + "\",");
            // brandId and transactionId appear only when their text is non-empty; with
            // GetAllFalseSettings both are "" and neither key is written.
            if (!string.IsNullOrEmpty(settings.BrandId)) strBuilder.AppendLine("\"brandId\":\"" + settings.BrandId + "\",");
            strBuilder.AppendLine("\"brandLock\":\"" + settings.BrandLock.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"enableWetSign\":\"" + settings.EnableWetSign.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"messageLock\":\"" + settings.MessageLock.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"recipientsLock\":\"" + settings.RecipientsLock.ToString().ToLower() + "\",");
            // SigningLocation is written as a name string through GetSigningLocation rather than
            // as the enum's numeric value.
            strBuilder.AppendLine("\"signingLocation\":\"" + this.GetSigningLocation(settings.SigningLocation) + "\",");
            if (!string.IsNullOrEmpty(settings.TransactionId)) strBuilder.AppendLine("\"transactionId\":\"" + settings.TransactionId + "\",");
            strBuilder.AppendLine("\"useDisclosure\":\"" + settings.UseDisclosure.ToString().ToLower() + "\",");
            strBuilder.AppendLine("\"enforceSignerVisibility\":\"" + settings.EnforceSignerVisibility.ToString().ToLower() + "\",");
            // The three nested objects are emitted as raw JSON objects, not quoted, and only when
            // non-null; GetAllFalseSettings sets all three to null, so none of these keys appear.
            if (settings.Notification != null) strBuilder.AppendLine("\"notification\":" + this.GetNotification(settings.Notification) + ",");
            if (settings.EmailSettings != null) strBuilder.AppendLine("\"emailSettings\":" + this.GetEmailSettings(settings.EmailSettings) + ",");
            if (settings.CustomFields != null) strBuilder.AppendLine("\"customFields\":" + this.GetCustomFields(settings.CustomFields) + ",");
            return strBuilder;
        }

        /// <summary>
        /// Groups recipients by type under a single recipients object, with each type's block
        /// produced by its own builder.
        /// </summary>
        public StringBuilder GetBuildedRecipient(
            StringBuilder strBuilder,
            List<Recipient> rec,
            List<Tab> tabs,
            List<Tab> dateSignedFields,
            HostSigner host)
        {
            // Only SignHere and InitialHere tabs are passed on as tab lists; tabs of other types
            // in this list, such as DateSigned, are dropped, and date-signed fields arrive
            // separately through dateSignedFields.
            List<Tab> signHereTabs = tabs.Where(t => t.Type == TabTypeCode.SignHere).ToList();
            List<Tab> initialHereTabs = tabs.Where(t => t.Type == TabTypeCode.InitialHere).ToList();
            // A fresh set of builders is created on every call, so data collected in one call
            // never carries over into the next. Only Signer and InPersonSigner builders receive
            // tab data, and only InPersonSigner receives the host.
            var signHandlers = new Dictionary<RecipientTypeCode, RecipientTypeBuilder>
                                    {
                                        { RecipientTypeCode.CarbonCopy, new CarbonCopiesBuilder() },
                                        { RecipientTypeCode.Signer, new SignHereSignerBuilder(signHereTabs, initialHereTabs, dateSignedFields) },
                                        { RecipientTypeCode.InPersonSigner, new InPersonSignersBuilder(signHereTabs, initialHereTabs, dateSignedFields, host) },
                                        { RecipientTypeCode.Agent, new AgentsBuilder() },
                                        { RecipientTypeCode.CertifiedDelivery, new CertifiedDeliveriesBuilder() },
                                        { RecipientTypeCode.Editor, new EditorsBuilder() },
                                        { RecipientTypeCode.Intermediary, new IntermediariesBuilder() },
                                    };
            // Here GetType is the recipient's own method returning a RecipientTypeCode, used as
            // the dictionary key. Every recipient is fed to its builder before any output is
            // written, so two Signers end up in one Signer block. A code with no entry throws
            // KeyNotFoundException.
            rec.ForEach(r => signHandlers[r.GetType()].AddRecipientData(r));

            // Blocks follow the order in which each type first appears in rec; for recipients
            // Signer, CarbonCopy, Signer the Signer block comes first, then the CarbonCopy block.
            strBuilder.AppendLine("\"recipients\":{");
            // Each recipient type present gives its builder's accumulated block once.
            strBuilder.AppendLine(string.Join(",", rec.Select(r => r.GetType()).Distinct().Select(t => signHandlers[t].GetRecipientsData())));
            strBuilder.AppendLine("}");
            return strBuilder;
        }

        /// <summary>
        /// Emits only the file name, id and order of a document, with the numbers quoted as
        /// strings; the PDF content is not included.
        /// </summary>
        private static string GetTabMetaData(DocusignDocument doc)
        {
            return
                "{\"name\":\"" + doc.FileName + "\",\"documentId\":\"" + doc.ID.ToString() + "\",\"order\":\"" + doc.Order.ToString() + "\"}";
        }

        #endregion Methods for Builded Results

        #region Private Methods

        /// <summary>
        /// All flags are false except AutoNavigation, which is true; BrandId and TransactionId are
        /// empty and the nested objects are null, so GetBuildedSettings writes only the fixed flag
        /// and signingLocation lines for it.
        /// </summary>
        public EnvelopeSettings GetAllFalseSettings()
        {
            EnvelopeSettings envelopeSettings = new EnvelopeSettings
            {
                AllowMarkup = false,
                AllowReassign = false,
                AllowRecipientRecursion = false,
                Asynchronous = false,
                AuthoritativeCopy = false,
                AutoNavigation = true,
                BrandId = "",
                BrandLock = false,
                EnableWetSign = false,
                MessageLock = false,
                RecipientsLock = false,
                SigningLocation = SignLocation.Online,
                TransactionId = "",
                UseDisclosure = false,
                EnforceSignerVisibility = false,
                Notification = null,
                CustomFields = null,
                EmailSettings = null
            };
            return envelopeSettings;
        }

        /// <summary>
        /// Wraps one recipient in a list, so envelopes from GetCorrectData always carry exactly one
        /// recipient.
        /// </summary>
        public List<Recipient> GetCorrectLstRecipients(string type)
        {
            Recipient recipient = this.GetCorrectRecipient(type);
            List<Recipient> result = new List<Recipient> { recipient };
            return result;
        }

        /// <summary>
        /// ID "1" matches the RecipientID of the tabs from GetCorrectTabs and
        /// GetCorrectDateSignedFields, which is what ties those tabs to this recipient.
        /// </summary>
        public Recipient GetCorrectRecipient(string type)
        {
            Recipient recipient = new Recipient
            {
                ID = "1",
                RoutingOrder = 1,
                Email = "jdoe@mail.example",
                UserName = "jdoe2",
                InheritEmailNotificationConfiguration = true,
                AccessCode = "",
                RecipientType = this.GetSelectedRecipientType(type),
                RecipientAuthentication = new RecipientAuthentication()
            };

            // Set after construction because SignatureName copies recipient.UserName, which is
            // only readable once the object exists.
            recipient.SignatureInfo = new RecipientSignatureInfo
            {
                SignatureInitials = "JD",
                FontStyle = FontStyleCode.Mistral,
                SignatureName = recipient.UserName
            };
            return recipient;
        }

        /// <summary>
        /// One SignHere tab on page 5 of document 1; positions and page are strings, as Tab
        /// declares them.
        /// </summary>
        public List<Tab> GetCorrectTabs()
        {
            Tab tab = new Tab
            {
                RecipientID = "1",
                PageNumber = "5",
                XPosition = "41",
                YPosition = "341",
                Type = TabTypeCode.SignHere,
                DocumentID = "1"
            };
            List<Tab> result = new List<Tab> { tab };
            return result;
        }

        /// <summary>
        /// The single DateSigned tab with a 48-size font, kept apart from the sign-here tabs and
        /// passed to the signer builders as dateSignedFields.
        /// </summary>
        public List<Tab> GetCorrectDateSignedFields()
        {
            Tab tab = new Tab
            {
                RecipientID = "1",
                PageNumber = "5",
                XPosition = "229",
                YPosition = "369",
                FontSize = FontSize.Size48,
                Type = TabTypeCode.DateSigned,
                DocumentID = "1"
            };
            List<Tab> result = new List<Tab> { tab };
            return result;
        }

        /// <summary>
        /// Two documents whose Order matches their ID, 1 and 2, so their array order from
        /// GetBuildedDocument matches their ids.
        /// </summary>
        public List<DocusignDocument> GetCorrectDocuments()
        {
            List<DocusignDocument> documents = new List<DocusignDocument>();
            DocusignDocument doc = new DocusignDocument
            {
                PDF = this.GetFirstCorrectPDF(),
                FileName = "Example Holdings_IRA Application_38002_0.pdf",
                ID = 1,
                Order = 1
            };
            documents.Add(doc);
            doc = new DocusignDocument
            {
                PDF = this.GetSecondCorrectPDF(),
                FileName = "Example Holdings_New Account Form_25525_0.pdf",
                ID = 2,
                Order = 2
            };
            documents.Add(doc);
            return documents;
        }

        /// <summary>
        /// Maps a type name to a new recipient-type instance; the carbon-copy entry is keyed
        /// "CarbonCopiesBuilder", not "CarbonCopy".
        /// </summary>
        private BaseRecipientType GetSelectedRecipientType(string type)
        {
            var dic = new Dictionary<string, BaseRecipientType>
                          {
                              { "Signer", new Signer() },
                              { "Agent", new Agent() },
                              { "CarbonCopiesBuilder", new CarbonCopy() },
                              { "CertifiedDelivery", new CertifiedDelivery() },
                              { "Editor", new Editor() },
                              { "InPersonSigner", new InPersonSigner() },
                              { "Intermediary", new Intermediary() }
                          };

            // An unknown key throws KeyNotFoundException rather than returning null.
            return dic[type];
        }

        /// <summary>
        /// Camel-case naming turns a C# property such as EmailBody into emailBody, matching the
        /// lower-camel keys written by GetBuildedSettings.
        /// </summary>
        private string GetNotification(DocusignNotificationSettings docusignNotificationSettings)
        {
            return JsonConvert.SerializeObject(
                docusignNotificationSettings,
                new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
        }

        private string GetEmailSettings(DocusignEmailSettings emailSettings)
        {
            return JsonConvert.SerializeObject(
                emailSettings,
                new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
        }

        private string GetCustomFields(DocusignCustomFields customFields)
        {
            return JsonConvert.SerializeObject(
                customFields,
                new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
        }

        /// <summary>
        /// Online maps to "Online"; every other SignLocation value maps to "InPerson".
        /// </summary>
        private string GetSigningLocation(SignLocation signLocation)
        {
            return signLocation == SignLocation.Online ? "Online" : "InPerson";
        }

        #endregion Private Methods
    }
}
