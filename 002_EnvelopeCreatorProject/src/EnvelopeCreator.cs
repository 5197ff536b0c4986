namespace EnvelopeCreatorProject
{
    using System;
    using System.Linq;
    using EnvelopeCreatorProject.Interfaces;
    using EnvelopeCreatorProject.Models;
    using EnvelopeCreatorProject.Models.Signers;
    using EnvelopeCreatorProject.Exceptions;

    /// <summary>
    /// This is a mock class that will replace EnvelopeTransporterCreator during Tests
    /// </summary>
    public class EnvelopeCreatorMock: IEnvelopeCreator
    {
        /// <summary>
        /// This function will return an envelope result
        /// </summary>
        /// <param name="authentication"> Authentication object that must include envelope sender authentication and envelope 
        /// signer authentication.</param>
        /// <param name="EData">Envelope document and recipient information</param>
        /// <returns>Returns an object for Envelope Creator with the result of the operation</returns>
        public EnvelopeResult CreateEnvelope(AccountAuthentication authentication, EnvelopeData EData)
        {
            // Canned result for tests: always Success with a fixed envelope JSON, whatever the
            // inputs.
            EnvelopeResult val = new EnvelopeResult();
            val.EnvelopeResponse =
                "{\r\n" +
                "  \"envelopeId\": \"9999999-2ca6-406f-bf73-99fc0b53c81f\",\r\n" +
                "  \"uri\": \"/envelopes/9999999-2ca6-406f-bf73-99fc0b53c81f\",\r\n" +
                "  \"statusDateTime\": \"2017-05-26T19:58:49.9670000Z\",\r\n" +
                "  \"status\": \"sent\"\r\n" +
                "}";
            val.ErrorCode = ErrorCode.Success;
            val.Message = "Envelope created successfully";
            return val;
        }
    }

    /// <summary>
    /// This class creates an envelope based on envelope parameters
    /// </summary>
    public class EnvelopeTransporterCreator : IEnvelopeCreator
    {
        /// <summary>
        /// Logger for Envelope Creator.
        /// </summary>
        readonly private log4net.ILog logger = log4net.LogManager.GetLogger("EnvelopeCreator");
        /// <summary>
        /// Kept only to build a new token handler on every GetSigner call.
        /// </summary>
        private readonly string _integratorKey;
        private readonly string _APIVersion;

        /// <summary>
        /// Constructor for Envelope Transproter Creator.
        /// </summary>
        /// <param name="integratorKey">integratorKey from this project.</param>
        /// <param name="APIVersion">API version from this project.</param>
        public EnvelopeTransporterCreator(string integratorKey, string APIVersion)
        {
            _integratorKey = integratorKey;
            _APIVersion = APIVersion;
        }

        /// <summary>
        /// This function will return an envelope result
        /// </summary>
        /// <param name="authentication"> Authentication object that must include envelope sender authentication and envelope signer authentication.</param>
        /// <param name="EData">Envelope document and recipient information</param>
        /// <returns>Returns an object for Envelope Creator with the result of the operation</returns>
        public EnvelopeResult CreateEnvelope(AccountAuthentication authentication, EnvelopeData EData)
        {
            try
            {
                // Signer selection makes two network calls before any envelope is built, so
                // account lookup failures surface here.
                ISigner signer = this.GetSigner(authentication);
                return signer.GenerateEnvelope(EData);
            }
            catch (OAuthTokenAuthorizationException exceptionOAuth)
            {
                // Known failures map to specific result codes; only unexpected exceptions are
                // logged and returned as Unknown.
                return new EnvelopeResult
                {
                    ErrorCode = ErrorCode.OAuthError,
                    Message = exceptionOAuth.Message
                };
            }
            catch (RecipientTypeNullException exceptionRecipient)
            {
                return new EnvelopeResult
                {
                    ErrorCode = ErrorCode.InvalidRecipientType,
                    Message = exceptionRecipient.Message
                };
            }
            catch (SignerHostNullException exceptionSigner)
            {
                return new EnvelopeResult
                {
                    ErrorCode = ErrorCode.InvalidSignerHost,
                    Message = exceptionSigner.Message
                };
            }
            catch (Exception e)
            {

                // Stack traces go to the log only; the caller gets just the exception message.
                logger.Error(" -- CreateEnvelope error -- " + "MESSAGE: "  + e.Message + ". STACK TRACE: " + e.StackTrace.ToString());
                return new EnvelopeResult
                {
                    ErrorCode = ErrorCode.Unknown,
                    Message = "Unexpected error occurred. Message: " + e.Message
                };
            }
            
        }

        /// <summary>
        /// Returns a valid Signer based on Signer type on the Authentication object
        /// </summary>
        /// <param name="authentication">Account Authentication that includes the information of tokens/user and type of signer</param>
        /// <returns>A valid signer, Standard the default if any other type was not used</returns>
        private ISigner GetSigner(AccountAuthentication authentication)
        {
            // A fresh handler per call keeps ErrorMessage from one request separate from another.
            DocusignTokenHandler handler = new DocusignTokenHandler(_integratorKey, _APIVersion);
            //getting account information
            DocusignAccountInformation AccountInformationSender = handler.getAccountInformation(authentication.SenderToken, authentication.EnvironmentURL);
            // The signer's account supplies the service address and the sender's account supplies
            // the e-mail, so both tokens are looked up even for a standard signer.
            DocusignAccountInformation AccountInformationSigner = handler.getAccountInformation(authentication.AuthToken, authentication.EnvironmentURL);
            // A failed lookup leaves the address empty instead of throwing; First() still throws
            // if loginAccounts is empty.
            string url = AccountInformationSigner == null ? "" : AccountInformationSigner.loginAccounts.First().baseUrl ;
            string mailSender = AccountInformationSender == null ? "" : AccountInformationSender.loginAccounts.First().email;

            OAuthSigner signer;
            // SOBOFlag picks send-on-behalf; otherwise the standard signer uses only the signer
            // token.
            if (!authentication.SOBOFlag)
            {
                signer = new StandardSigner();
                signer.AuthToken = authentication.AuthToken;
                signer.BaseURL = url;
            }
            else
            {
                signer = new SOBOSigner();
                signer.AuthToken = authentication.AuthToken;
                signer.BaseURL = url;
                ((SOBOSigner)signer).SenderMail = mailSender;
                ((SOBOSigner)signer).SenderToken = authentication.SenderToken;
            }
            return signer;
        }

    }
}
