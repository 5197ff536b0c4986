/*
 * NUnit fixture that checks envelope creation at two levels. The builder tests feed the same
 * inputs to DataGenerator and to an envelope builder and require identical text, so both sides
 * must change together. The creation tests pass an account and an EnvelopeData to
 * EnvelopeTransporterCreator.CreateEnvelope and check the ErrorCode of the returned status. The
 * token tests call DocusignTokenHandler directly. Initialize runs before every test and rebuilds
 * the accounts, the transporter and the token handler. The creation and token tests reach the
 * environment at DataGenerator.EnvironmentURL, so their results depend on that service and on the
 * tokens given.
 */
using System.Collections.Generic;
using EnvelopeCreatorProject.DocusignAPI;
using NUnit.Framework;
using EnvelopeCreatorProject.Models;
using System.Text;
using EnvelopeCreatorProject.Models.Builders;
using EnvelopeCreatorProject.Models.Signers;
using EnvelopeCreatorProject.Exceptions;
using EnvelopeCreatorProject.Test.Classes;
using EnvelopeCreatorProject.Models.Recipients;
using EnvelopeCreatorProject.Models.Recipients.IdentityCheck;
using EnvelopeCreatorProject.DocusignAPI.Authentication;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace EnvelopeCreatorProject.Test
{
    [TestFixture]
    internal class GenerateEnvelopeTest
    {

        /// <summary>
        /// The API version and the integrator key are passed to both the transporter and the token
        /// handler in Initialize, so both work against the same version with the same key.
        /// </summary>
        private string _apiVersion = "v2";       
        private string _integratorKey = "<INTEGRATOR_KEY>";

        /// <summary>
        /// Only the tests that start from DataGenerator.GetCorrectData use this field, and each
        /// assigns it before use, so a value left by an earlier test is never read.
        /// </summary>
        private EnvelopeData _envelopeData;
        private AccountAuthentication _account;
        private EnvelopeTransporterCreator _envelopeTransporterCreator;
        /// <summary>
        /// Built by DataGenerator.GetCorrectSoboAccountAuth in Initialize; only
        /// GenerateEnvelopeWithCompleteDataSoboSigner sends with it.
        /// </summary>
        private AccountAuthentication _soboAccount;
        /// <summary>
        /// Besides return values, the handler keeps an ErrorMessage that a test reads after a
        /// failed call, so one instance per test keeps those messages apart.
        /// </summary>
        private DocusignTokenHandler _dth;
        [SetUp]
        public void Initialize()
        {

            // The shared non-SOBO account points at the configured environment and leaves SenderToken
            // empty, so the tests that use it rely on AuthToken alone.
            _account = new AccountAuthentication 
                            { EnvironmentURL = DataGenerator.EnvironmentURL,
                              SenderToken = "",
                              AuthToken = "<AUTH_TOKEN>",
                              SOBOFlag = false 
                            };

            // A fresh SOBO account per test means a test that changes it cannot affect the next
            // one.
            _soboAccount = new DataGenerator().GetCorrectSoboAccountAuth();

            _envelopeTransporterCreator = new EnvelopeTransporterCreator(_integratorKey, _apiVersion);
            _dth = new DocusignTokenHandler(_integratorKey, _apiVersion);
        }

        #region Test Builders

        [Test]
        public void BuildEnvelopeMail()
        {
            // The same body and subject go to DataGenerator and to EnvelopeMailBuilder, so any
            // mismatch comes from how each renders them.
            var body = "MailBody";
            var subject = "MailSubject";
            var strBuilder = new StringBuilder();

            var envelope = new StringBuilder();
            // GetBuildedMail appends to the builder it is given and returns it; the whole text is
            // compared, so order, separators and line breaks all count.
            envelope = new DataGenerator().GetBuildedMail(envelope, body, subject);
            
            var mailBuilder = new EnvelopeMailBuilder(body, subject);
            // BuildTo writes into the caller's StringBuilder instead of returning a string, which
            // lets several builders append into one request body.
            mailBuilder.BuildTo(strBuilder);

            Assert.AreEqual(envelope.ToString(), strBuilder.ToString());

        }
     
        [Test]
        public void BuildEnvelopeDocument()
        {
            // One document list is shared by both sides, so the assertion checks only the
            // rendering.
            var documents = new DataGenerator().GetCorrectDocuments();
          
            var strBuilder = new StringBuilder();

            var envelope = new StringBuilder();
            envelope = new DataGenerator().GetBuildedDocument(envelope, documents);

            var documentBuilder = new EnvelopeDocumentBuilder(documents);
            documentBuilder.BuildTo(strBuilder);

            Assert.AreEqual(envelope.ToString(), strBuilder.ToString());

        }
       
        /// <summary>
        /// Each string is passed as it stands to GetCorrectLstRecipients to pick the recipient
        /// kind. "Intermediary" appears only here and not in the live creation tests.
        /// </summary>
        [TestCase("Signer")]
        [TestCase("Agent")]
        [TestCase("CarbonCopiesBuilder")]
        [TestCase("CertifiedDelivery")]
        [TestCase("Editor")]
        [TestCase("InPersonSigner")]
        [TestCase("Intermediary")]
        public void BuildEnvelopeRecipient(string recipientType)
        {
            // Recipients, tabs, date-signed fields and host are built once and given to both
            // sides, so EnvelopeRecipientBuilder must render all four exactly as DataGenerator
            // does.
            var recipients = new DataGenerator().GetCorrectLstRecipients(recipientType);
            var tabs = new DataGenerator().GetCorrectTabs();
            var dateSigsFields = new DataGenerator().GetCorrectDateSignedFields();
            var host = new DataGenerator().GetHostSigner();
            var strBuilder = new StringBuilder();

            var envelope = new StringBuilder();
            envelope = new DataGenerator().GetBuildedRecipient(envelope, recipients, tabs, dateSigsFields, host);

            var recipientBuilder = new EnvelopeRecipientBuilder(recipients, tabs, dateSigsFields, host);
            recipientBuilder.BuildTo(strBuilder);

            Assert.AreEqual(envelope.ToString(), strBuilder.ToString());

        }

        [Test]
        public void BuildEnvelopeSettingsAllFalse()
        {
            // The all-false settings give the baseline text with no optional parts set.
            var settings = new DataGenerator().GetAllFalseSettings();
            var strBuilder = new StringBuilder();

            var envelope = new StringBuilder();
            envelope = new DataGenerator().GetBuildedSettings(envelope, settings);
            
            var settingsBuilder = new EnvelopeSettingsBuilder(settings);
            settingsBuilder.BuildTo(strBuilder);

            Assert.AreEqual(envelope.ToString(), strBuilder.ToString());

        }

        [Test]
        public void BuildEnvelopeSettingsWithOptionalParts()
        {
            // Starting from the all-false settings and then setting brand, transaction, signing
            // location, notification, email settings and custom fields makes the expected text
            // include every optional block.
            var settings = new DataGenerator().GetAllFalseSettings();
            settings.BrandId = "brand-1";
            settings.TransactionId = "tx-9";
            settings.SigningLocation = SignLocation.InPerson;
            settings.Notification = new DocusignNotificationSettings
            {
                UseAccountDefaults = false,
                Reminders = new DocusignNotificationReminder { ReminderEnabled = true, ReminderDelay = 2, ReminderFrequency = 1 }
            };
            // One reply-to override and one BCC address make both email fields appear in the
            // output.
            settings.EmailSettings = new DocusignEmailSettings { ReplyEmailAddressOverride = "reply@mail.example", BccEmailAddresses = new List<string> { "bcc@mail.example" } };
            settings.CustomFields = new DocusignCustomFields
            {
                TextCustomFields = new List<DocusignTextCustomField> { new DocusignTextCustomField { Name = "Case", Value = "42", Show = true } }
            };
            var strBuilder = new StringBuilder();

            // A fresh StringBuilder is used for the expected text, so nothing left from earlier
            // appends can reach the comparison.
            var expected = new DataGenerator().GetBuildedSettings(new StringBuilder(), settings).ToString();
            new EnvelopeSettingsBuilder(settings).BuildTo(strBuilder);

            Assert.AreEqual(expected, strBuilder.ToString());
            // This pins the exact JSON text, so a change made in both DataGenerator and the
            // builder still fails here if a key name changes or SignLocation.InPerson is no longer
            // written by its name.
            StringAssert.Contains("\"signingLocation\":\"InPerson\",", strBuilder.ToString());
            // The notification object must start with useAccountDefaults, followed by reminders
            // whose first key is reminderEnabled; reordering these keys fails the check.
            StringAssert.Contains("\"notification\":{\"useAccountDefaults\":false,\"reminders\":{\"reminderEnabled\":true", strBuilder.ToString());
        }

        [Test]
        public void BuildEnvelopeStatus()
        {
            var strBuilder = new StringBuilder();

            var envelopeString = new StringBuilder();
            // EnvelopeStatusBuilder takes no input, so the expected text is fixed. It is one line
            // with a trailing comma, and AppendLine adds Environment.NewLine, which the builder
            // must also add.
            envelopeString.AppendLine("\"status\":\"sent\",");
                        
            var recipientBuilder = new EnvelopeStatusBuilder();
            recipientBuilder.BuildTo(strBuilder);

            Assert.AreEqual(envelopeString.ToString(), strBuilder.ToString());

        }
        #endregion
       
        
        #region Test Envelope creation 

        [Test]
        public void GetAccountInfoWithoutTokenOrIncorrectToken()
        {
            // A rejected token has to come back as null rather than an exception for this
            // assertion to run.
            var accountInfo = this._dth.getAccountInformation("<INVALID_AUTH_TOKEN>", DataGenerator.EnvironmentURL);
            Assert.IsTrue(accountInfo == null);
        }

        [Test]
        public void GetAccountInfoWithCorrectToken()
        {
            // A token the service accepts must give a non-null result with a loginAccounts list;
            // otherwise the assertion below throws instead of failing cleanly.
            var accountInfo = this._dth.getAccountInformation("<ACCOUNT_AUTH_TOKEN>", DataGenerator.EnvironmentURL);
            // A valid token yields at least one login account; this needs a live connection to the
            // configured environment.
            Assert.IsTrue(accountInfo.loginAccounts.Count > 0);
        }

        [Test]
        public void GetDocusignOauth2Token()
        {
            string email = "host.user@mail.example";
            string password = "<PASSWORD>";
            // The token string goes straight into revokeDocusignOauth2Token, so the test passes
            // only if fetching succeeds and revoking then returns 0.
            string tokenInfo = this._dth.getDocusignOauth2Token(email, password, DataGenerator.EnvironmentURL);
            int revok = this._dth.revokeDocusignOauth2Token(tokenInfo, DataGenerator.EnvironmentURL);
            Assert.IsTrue(revok == 0);
        }

        [Test]
        public void GetDocusignOauth2TokenFromUnknownPathIsEmpty()
        {
            // The reply is a 404 whose body is not JSON.
            string tokenInfo = this._dth.getDocusignOauth2Token("host.user@mail.example", "<PASSWORD>", DataGenerator.EnvironmentURL + "/unknown");
            // On a failed request the handler returns an empty string rather than throwing or
            // returning null.
            Assert.AreEqual("", tokenInfo);
            // The HTTP status of the failed request has to end up in ErrorMessage, which the test
            // reads after the call returns.
            StringAssert.Contains("404", this._dth.ErrorMessage);
        }

        /// <summary>
        /// These are the builder-test kinds minus "Intermediary"; each one is sent to the live
        /// service and must succeed.
        /// </summary>
        [TestCase("Signer")]
        [TestCase("Agent")]
        [TestCase("CarbonCopiesBuilder")]
        [TestCase("CertifiedDelivery")]
        [TestCase("Editor")]
        [TestCase("InPersonSigner")]
        public void GenerateEnvelopeWithCompleteData(string recipientType)
        {
            _envelopeData = new DataGenerator().GetCorrectData(recipientType);
                // An in-person signer needs a host with both name and email. They are set after
                // GetCorrectData, so they override whatever it returned for the host.
                if (recipientType == "InPersonSigner")
                {
                    _envelopeData.Host.HostEmail = "host.user@mail.example";
                    _envelopeData.Host.HostName = "Alex";                    
                }
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, _envelopeData);
            // Success alone is not enough here: the response body must also contain an envelopeId
            // key.
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode);
            StringAssert.Contains("\"envelopeId\"", returnStatus.EnvelopeResponse);
        }

        [TestCase("Signer")]
        [TestCase("InPersonSigner")]
        public void GenerateEnvelopeWithoutSignatureInfo(string recipientType)
        {
            _envelopeData = new DataGenerator().GetCorrectData(recipientType);
            // The host is replaced with GetHostSigner's host for both cases, so the Signer case
            // also carries a host it does not use.
            _envelopeData.Host = new DataGenerator().GetHostSigner();
            // Only the first recipient loses its SignatureInfo. Passing the status Message to the
            // assertion shows the reason if creation fails.
            _envelopeData.Recipients[0].SignatureInfo = null;
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, _envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode, returnStatus.Message);
        }

        [Test]
        public void GenerateEnvelopeWithTwoSigners()
        {
            // The service takes no repeated key, so both signers must stand in one "signers" array.
            _envelopeData = new DataGenerator().GetCorrectData("Signer");
            var second = new DataGenerator().GetCorrectRecipient("Signer");
            // The copy would otherwise carry the same ID as the first signer; "2" keeps the two
            // recipient IDs distinct in the one signers array.
            second.ID = "2";
            _envelopeData.Recipients.Add(second);
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, _envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode, returnStatus.Message);
        }

        [Test]
        public void XmlFormatsOfEnvelopeDataAndAccountInformation()
        {
            var xml = new StringWriter();
            // Serializes an EnvelopeData with only Host and EnvelopeSettings set. XmlSerializer
            // names elements after the public properties, so renaming a property changes the XML.
            new XmlSerializer(typeof(EnvelopeData)).Serialize(xml, new EnvelopeData
            {
                Host = new DataGenerator().GetHostSigner(),
                EnvelopeSettings = new DataGenerator().GetAllFalseSettings()
            });
            // "John" is the host name GetHostSigner provides.
            StringAssert.Contains("<HostName>John</HostName>", xml.ToString());
            // GetAllFalseSettings still sets AutoNavigation to true, so "all false" does not cover
            // every flag.
            StringAssert.Contains("<AutoNavigation>true</AutoNavigation>", xml.ToString());

            // Deserializing succeeds only if the root element and namespace match what
            // DocusignAccountInformation declares; a different namespace would leave the list
            // unfilled.
            var information = (DocusignAccountInformation)new XmlSerializer(typeof(DocusignAccountInformation)).Deserialize(new StringReader(
                "<ResponseContainer xmlns=\"http://www.docusign.com/Services/WebServiceSchema/20060404\"><LoginAccounts>" +
                "<LoginAccount><AccountId>1</AccountId></LoginAccount><LoginAccount><AccountId>2</AccountId></LoginAccount>" +
                "</LoginAccounts></ResponseContainer>"));
            // Both LoginAccount entries must map to loginAccounts in document order, so accountId
            // "1" comes before "2".
            CollectionAssert.AreEqual(new[] { "1", "2" }, information.loginAccounts.Select(a => a.accountId));
        }

        [TestCase("Signer")]
        [TestCase("Agent")]
        [TestCase("CarbonCopiesBuilder")]
        [TestCase("CertifiedDelivery")]
        [TestCase("Editor")]
        public void GenerateEnvelopeWithCompleteDataSoboSigner(string recipientType)
        {
            // No host is set here, and InPersonSigner is not among the cases, so every case is
            // sent with the SOBO account unchanged.
            _envelopeData = new DataGenerator().GetCorrectData(recipientType);            
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_soboAccount, _envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode); 
        }

        [TestCase(true)]
        [TestCase(false)]
        public void GenerateEnvelopeWithNoAuthTokenSoboSigner(bool sobo)
        {
            // The account has only the flag set: no tokens and no environment URL.
            AccountAuthentication acc = new AccountAuthentication 
            { 
                SOBOFlag = sobo
            };
            // With null envelope data, the test passes only if the missing tokens are reported as
            // OAuthError for both values of the flag, whatever the data.
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(acc, null);
            Assert.AreEqual(ErrorCode.OAuthError, returnStatus.ErrorCode);
        }

        [Test]
        public void RecipientWithNoType()
        {
            var dataGenerator = new DataGenerator();
            // The envelope is complete except that its single recipient has no RecipientType.
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                Host = dataGenerator.GetHostSignerNull(),
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="a@a.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1
                    }
                }
            };

            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, envelopeData);
            // A recipient without a type must be rejected with InvalidRecipientType rather than a
            // service error.
            Assert.AreEqual(ErrorCode.InvalidRecipientType, returnStatus.ErrorCode);
        }
        
       // InPersonSigner with no host
        [TestCase(true, null, null)]
        [TestCase(false, "hostName",null)]
        [TestCase(false,  null, "hostEmail")]
        [TestCase(false, null, null)]
        public void InPersonSignerRecipientWithNoHostInformation(bool nullHost, string hostName, string hostEmail)
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                Host = nullHost ? null : new HostSigner { HostName = hostName, HostEmail = hostEmail},
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="a@a.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new InPersonSigner()
                    }
                }
            };

            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, envelopeData);
            Assert.AreEqual(ErrorCode.InvalidSignerHost, returnStatus.ErrorCode);
        }

        [TestCase("hostName", "hostEmail")]
        public void InPersonSignerRecipientWithBadNoHostInformation(string hostName, string hostEmail)
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                Host = new HostSigner { HostName = hostName, HostEmail = hostEmail},
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="a@a.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new InPersonSigner()
                    }
                }
            };

            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, envelopeData);
            Assert.AreEqual(ErrorCode.DocusignError, returnStatus.ErrorCode);
        }

        /// <summary>
        /// "1111" is not a usable phone number. DocusignError means the envelope gets past local
        /// checks and is refused by the service.
        /// </summary>
        [TestCase("1111")]
        public void RecipientWithBadPhoneAuthenticationFails(string phone)
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="docusigntests@mailinator.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new Signer(),
                        RecipientAuthentication = new PhoneRecipientAuthentication
                        {
                            IDCheckConfigurationName = "Phone Auth $",
                            SenderProvidedNumbers  = new List<string>{phone},
                            RequireIDLookup = true
                        }
                    }
                }
            };

            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(_account, envelopeData);
            Assert.AreEqual(ErrorCode.DocusignError, returnStatus.ErrorCode);
        }

        /// <summary>
        /// Two formats must both be accepted: bare digits, and a country code with spaces and
        /// dashes.
        /// </summary>
        [TestCase("2025555487")]
        [TestCase("+1 202-555-0148")]
        public void RecipientWithPhoneAuthentication(string phone)
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="docusigntests@mailinator.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new Signer(),
                        RecipientAuthentication = new PhoneRecipientAuthentication
                        {
                            IDCheckConfigurationName = "Phone Auth $",
                            SenderProvidedNumbers = new List<string> { phone },
                            RequireIDLookup = true
                        }
                    }
                }
            };
            // These tests send with their own account object, built inline with a different
            // AuthToken from the shared _account.
            var account = new AccountAuthentication
            {
                EnvironmentURL = DataGenerator.EnvironmentURL,
                SenderToken = "",
                AuthToken = "<AUTH_TOKEN_2>",
                SOBOFlag = false
            };
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(account, envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode);
        }

        [TestCase("2025555487")]
        [TestCase("+1 202-555-0148")]
        public void RecipientWithSMSAuthentication(string phone)
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="docusigntests@mailinator.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new Signer(),
                        RecipientAuthentication = new SmsRecipientAuthentication
                        {
                            IDCheckConfigurationName = "SMS Auth $",
                            SenderProvidedNumbers = new List<string> { phone},
                            RequireIDLookup = true
                        }
                    }
                }
            };
            var account = new AccountAuthentication
            {
                EnvironmentURL = DataGenerator.EnvironmentURL,
                SenderToken = "",
                AuthToken = "<AUTH_TOKEN_2>",
                SOBOFlag = false
            };
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(account, envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode);
        }

        /// <summary>
        /// Each case is sent as IDCheckConfigurationName on the base RecipientAuthentication with
        /// no phone numbers; the account must know every listed configuration name for the test to
        /// succeed.
        /// </summary>
        [TestCase("ID Check $")]
        [TestCase("Live ID")]
        [TestCase("Facebook")]
        [TestCase("Linkedin")]
        [TestCase("Google")]
        [TestCase("Salesforce")]
        [TestCase("Twitter")]
        [TestCase("Yahoo")]
        [TestCase("OpenID")]       

        public void RecipientWithAuthentication(string auth)
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = dataGenerator.GetCorrectTabs(),
                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="docusigntests@mailinator.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new Signer(),
                        RecipientAuthentication = new RecipientAuthentication
                        {
                            IDCheckConfigurationName = auth,
                            RequireIDLookup = true
                        }
                    }
                }
            };
            var account = new AccountAuthentication
            {
                EnvironmentURL = DataGenerator.EnvironmentURL,
                SenderToken = "",
                AuthToken = "<AUTH_TOKEN_2>",
                SOBOFlag = false
            };
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(account, envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode);
        }

        [Test]
        public void OptionalSignatures()
        {
            var dataGenerator = new DataGenerator();
            var envelopeData = new EnvelopeData
            {
                MailSubject = "Sign Subject Test",
                MailBody = "Sign Body for Test",
                Documents = dataGenerator.GetCorrectDocuments(),
                Tabs = new List<Tab>
                {
                    new Tab
                    {
                        RecipientID = "1",
                        PageNumber = "5",
                        XPosition = "41",
                        YPosition = "341",
                        Type = TabTypeCode.SignHere,
                        DocumentID = "1",
                        Optional = true
                    }
                },

                DateSignedFields = dataGenerator.GetCorrectDateSignedFields(),
                EnvelopeSettings = dataGenerator.GetAllFalseSettings(),
                Recipients = new List<Recipient>
                {
                    new Recipient
                    {
                        RoleName="1own", 
                        Email="docusigntests@mailinator.com", 
                        ID= "1",
                        UserName= "signer",
                        RoutingOrder=1,
                        RecipientType = new Signer(),
                    }
                }
            };
            var account = new AccountAuthentication
            {
                EnvironmentURL = DataGenerator.EnvironmentURL,
                SenderToken = "",
                AuthToken = "<AUTH_TOKEN_2>",
                SOBOFlag = false
            };
            // Success means the service accepts an envelope whose only signature field is
            // optional.
            var returnStatus = _envelopeTransporterCreator.CreateEnvelope(account, envelopeData);
            Assert.AreEqual(ErrorCode.Success, returnStatus.ErrorCode);
        }
        #endregion
    }
}
