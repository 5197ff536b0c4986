/*
 * Calls two remote HTTP endpoints and hands the combined result to the envelope creator. First a
 * password-grant token is obtained, then that token is sent as a bearer header to fetch
 * self-service data, whose recipients are typed by send code. The caller then attaches account
 * credentials from AppSettings before creating the envelope. Every outbound call goes through
 * DoRequest as a synchronous POST.
 */
using EnvelopeCreatorProject.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GalveTix.SelfService.ContractResolvers;
using GalveTix.SelfService.Recipients;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using EnvelopeCreatorProject;
using GalveTix.SelfService.Recipients.SignRecipients;

namespace GalveTix.SelfService.Classes
{
    class RequestHelper
    {
        /// <summary>
        /// Posts the caller's JSON unchanged to the self-service endpoint and returns the unwrapped
        /// ResultData, with every recipient's RecipientType already set.
        /// </summary>
        internal SelfServiceData GetEnvelopeData(string jsonString, string renvifenToken)
        {
            var headers = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(
                    "Authorization", $"BEARER {renvifenToken}")
            };

            string responseJson = DoRequest(
                GetRenvifenDocusignSelfServiceEndpoint(),
                jsonString,
                headers);

            var response = JObject.Parse(responseJson);

            var contractResolver = new JsonSerializerSettings
            {
                ContractResolver = new PrivateMemberContractResolver()
            };

            // The response is an envelope of ErrorCode and ResultData; any nonzero code aborts
            // with the full response text in the message.
            if (response["ErrorCode"].ToObject<int>() != 0)
                throw new Exception("Error getting self service data from Esignature endpoint. See the details in the response: " + responseJson);

            // The private-member resolver lets Json.NET fill non-public setters and fields of
            // SelfServiceData and its nested types.
            var selfServiceData = JsonConvert.DeserializeObject<SelfServiceData>(response["ResultData"].ToString(), contractResolver);

            // Each recipient's SendType string selects a builder that overwrites RecipientType;
            // unknown codes become signers, e.g. "XYZ" gives EmailToSign and so a Signer.
            selfServiceData.EnvelopeData.Recipients.ForEach(r =>
                RecipientBuilder
                    .GetSendTypeBuilder(SendType.GetSendType(r.SendType))
                    .Build(r));

            return selfServiceData;
        }

        internal string GenerateRenvifenToken()
        {
            // Values are URL-encoded so that reserved characters stay inside their field, e.g. a
            // password "a&b" is sent as "a%26b".
            string postBody = $"grant_type=password&username={WebUtility.UrlEncode(GetUsername())}&password={WebUtility.UrlEncode(GetPassword())}";

            string responseJson = DoRequest(
                GetRenvifenOAuthTokenEndpoint(),
                postBody,
                null,
                "application/x-www-form-urlencoded");

            return JObject.Parse(responseJson)["access_token"].ToString();
        }

        /// <summary>
        /// SenderToken and SOBOFlag are fixed; only the token and environment URL come from
        /// AppSettings.
        /// </summary>
        internal AccountAuthentication GetDocusignAuthentication()
        {
            return new AccountAuthentication
            {
                AuthToken = GetAuthToken(),
                SenderToken = "",
                SOBOFlag = false,
                EnvironmentURL = GetEnvirnmentURl()
            };
        }

        /// <summary>
        /// A new creator is built for each call; selfServiceData.AccountAuthentication must already
        /// be set, which the controller does first.
        /// </summary>
        internal EnvelopeResult GenerateDocusignEnvelope(
            SelfServiceData selfServiceData, string integratorKey, string APIVersion)
        {
            var envelopeCreator = new EnvelopeTransporterCreator(integratorKey, APIVersion);

            return envelopeCreator.CreateEnvelope(selfServiceData.AccountAuthentication, selfServiceData.EnvelopeData);
        }

        /// <summary>
        /// These getters read AppSettings on each call, and a missing key yields null.
        /// </summary>
        private string GetUsername()
        {
            return ConfigurationManager.AppSettings["RENVIFEN_USERNAME"];
        }

        private string GetPassword()
        {
            return ConfigurationManager.AppSettings["RENVIFEN_PASSWORD"];
        }

        private string GetRenvifenOAuthTokenEndpoint()
        {
            return ConfigurationManager.AppSettings["RENVIFEN_OAUTHTOKEN_ENDPOINT"];
        }

        private string GetRenvifenDocusignSelfServiceEndpoint()
        {
            return ConfigurationManager.AppSettings["RENVIFEN_DOCUSIGN_SELFSERVICE_ENDPOINT"];
        }

        private string GetAuthToken()
        {
            return ConfigurationManager.AppSettings["DOCUSIGN_AUTHTOKEN"];
        }

        private string GetEnvirnmentURl()
        {
            return ConfigurationManager.AppSettings["DOCUSIGN_ENVIRONMENT_URL"];
        }

        /// <summary>
        /// Sends body as a POST with the given content type and optional headers, and returns the
        /// whole response body as text; non-success HTTP statuses surface as a WebException from
        /// GetResponse.
        /// </summary>
        private string DoRequest(string url, string body, List<KeyValuePair<string, string>> headers, string contentType = "application/json")
        {
            var request = WebRequest.Create(url);
            request.ContentType = contentType;
            request.Method = "POST";

            /* add any header we need for the request here */
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    request.Headers.Add(header.Key, header.Value);
                }
            }

            // ContentLength must be the UTF-8 byte count, not the string length, e.g. "é" is one
            // char but two bytes.
            byte[] byteArray = Encoding.UTF8.GetBytes(body);

            request.ContentLength = byteArray.Length;

            using (Stream dataStream = request.GetRequestStream())
            {
                dataStream.Write(byteArray, 0, byteArray.Length);

                using (WebResponse response = request.GetResponse())
                {
                    Stream responseStream = response.GetResponseStream();
                    String responseString = new StreamReader(responseStream).ReadToEnd();

                    return responseString;
                }
            }
        }
    }
}
