namespace EnvelopeCreatorProject
{
    using EnvelopeCreatorProject.Models;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;

    /// <summary>
    /// Class to handle with the OAuth token: Get token from docusign; Revoke token.  
    /// </summary>
    public class DocusignTokenHandler : IDocusignTokenHandler
    {

        string _error;
        private readonly string _docusignAPIVersion;
        private readonly string _docusignIntegratorKey;
    
        /// <summary>
        /// Get docusign Error Message.
        /// </summary>
        public string ErrorMessage { get; set; }
   
        /// <summary>
        /// The logger name is fixed, so log4net configuration must refer to "DocusignTokenHandler"
        /// to route or filter these entries.
        /// </summary>
        private log4net.ILog logger = log4net.LogManager.GetLogger("DocusignTokenHandler");

        /// <summary>
        /// DocusignTokenHandler are used to generate tokens for Docusign account.
        /// </summary>
        /// <param name="integratorKey">Provided by Docusign to define the Account.</param>
        /// <param name="APIVersion">Version of the API used by the client.</param>
        public DocusignTokenHandler(string integratorKey, string APIVersion)
        {
            // Plain field assignments cannot throw, so the fallback to empty strings below is not
            // reached in practice.
            try
            {
                _docusignAPIVersion = APIVersion;
                _docusignIntegratorKey = integratorKey;
            }
            catch(Exception e)
            {
                logger.Error("Error while trying to get keys of Docusign API Version and Integrator Key. MESSAGE: " + e.Message +
                 ". STACK TRACE: " + e.StackTrace);
                _docusignAPIVersion = "";
                _docusignIntegratorKey = "";
            }
        }

        /// <summary>
        /// Generates a new token given the username and password
        /// </summary>
        /// <param name="DocusignUsername"> Username of the Doscign account</param>
        /// <param name="DocusignPassword"> Password of the Doscign account</param>
        /// <returns>A valid Docusign Token if username and password are valid, if not should return an empty string.</returns>
        public string getDocusignOauth2Token(string DocusignUsername, string DocusignPassword, string environmentURL)
        {
            // Callers treat an empty string as failure; the reason is left in ErrorMessage by
            // makeRequest.
            string tokenResponse = "";
            //Generating token url
            string tokenURL = createDocusignURL("/oauth2/token", environmentURL);
            //message and data that will be sent
            string data = ("grant_type=password&client_id={0}&username={1}&password={2}&scope=api");
            // The integrator key is inserted as is, while username and password are escaped so
            // that characters such as '&', '=' or '+' stay inside their form field; null becomes
            // an empty value.
            string signingParameters = string.Format(data, _docusignIntegratorKey,
                Uri.EscapeDataString(DocusignUsername ?? ""), Uri.EscapeDataString(DocusignPassword ?? ""));
            //making request
            tokenResponse = makeRequest(tokenURL, "POST", "application/x-www-form-urlencoded", signingParameters);

            // makeRequest signals any web failure with the literal string "ERROR" instead of
            // throwing, so that sentinel is checked before the body is parsed as JSON.
            if (!tokenResponse.Equals("ERROR"))
            {
                //deserializing the response
                var responseDictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(tokenResponse);
                // The indexer throws KeyNotFoundException when a successful response has no
                // "access_token" field.
                tokenResponse = responseDictionary["access_token"];
            }
            else
            {
                //if invalid token
                tokenResponse = "";
            }
            return tokenResponse;
        }
 
        /// <summary>
        /// Revoke the given token in the Docusign System
        /// </summary>
        /// <param name="DocusignToken"> Docusign token to be revoked.</param>
        /// <returns> Returns 0 if ok otherwise returns 1.</returns>
        public int revokeDocusignOauth2Token(string DocusignToken, string environmentURL)
        {
            // Any failure, including an exception thrown outside makeRequest, maps to the code 1
            // so callers only compare against 0.
            try
            {
                string revokeTokenURL = createDocusignURL("/oauth2/revoke", environmentURL);
                // The token is escaped so that characters such as '+' or '/' stay inside the form
                // field; null becomes an empty value.
                string data = ("token=" + Uri.EscapeDataString(DocusignToken ?? ""));
                //making request
                string response = makeRequest(revokeTokenURL, "POST", "application/x-www-form-urlencoded", data);
                if (response.Equals("ERROR"))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception e)
            {
                logger.Error("Error while trying to revoke Docusign OAuth token.  MESSAGE: " + e.Message +
                    ". STACK TRACE: " + e.StackTrace);
                return 1;
            }
        }

        /// <summary>
        /// Create a request to a given URL
        /// </summary>
        /// <param name="url"> URL resource </param>
        /// <param name="type"> The type of media request: GET, POST, PUT. </param>
        /// <param name="contentType">Content type of the message: application/json, application/x-www-form-urlencoded</param>
        /// <param name="data"> Data to be sent on POST or PUT request. If none, null must be sent. </param>
        /// <returns> Returns ERROR if there is a problem connecting to the URL or if the URL doesn't exist or </returns>
        private string makeRequest(string url, string type, string contentType, string data)
        {
            //transforming data into array of bytes
            byte[] input = Encoding.UTF8.GetBytes(data);
            // Stays empty until a response is read.
            string respond = "";
            try
            {
                WebRequest request = WebRequest.Create(url);
                //define type of request
                request.Method = type;
                request.ContentType = contentType;
                request.ContentLength = input.Length;

                // Sends the credentials of the process identity, which only matter if the server
                // or a proxy asks for Windows authentication.
                request.Credentials = CredentialCache.DefaultCredentials;

                Stream requestStream = null;

                //if request is different that GET must send some information on message
                if (!type.Equals("GET"))
                {
                    //trying to send the message
                    using (requestStream)
                    {
                        // The using block captured null, so the stream obtained here is closed
                        // once written.
                        requestStream = request.GetRequestStream();
                        //sending message
                        requestStream.Write(input, 0, input.Length);
                        requestStream.Close();
                    }
                }

                //getting response from Docusign
                WebResponse response = null;
                using (response)
                {
                    // Timeout must be set before GetResponse to take effect; 60000 ms is one
                    // minute.
                    request.Timeout = 60000;
                    response = request.GetResponse();
                    Stream responseStream = response.GetResponseStream();
                    // Read to its end, so a reply without a Content-Length header (chunked) is
                    // read whole too.
                    respond = new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
                    response.Close();
                }
              
            }
            catch (WebException e)
            {
                logger.Error("Error on WebRequest to: URL " + url + "  MESSAGE: " + e.Message + ". STACK TRACE: " + e.StackTrace);
                respond = "ERROR";
                // No response means a transport failure (DNS, TLS, timeout), so the inner
                // exception usually holds the more specific cause.
                if(e.Response == null)
                {
                    ErrorMessage = e.InnerException != null ? e.InnerException.Message : e.Message;
                }
                else
                {
                    // Let's get the message that D$ returns
                    var response = new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
                    e.Response.Close();
                    // An error body that is not JSON with flat "error" and "error_description"
                    // strings leaves the exception's own message instead.
                    try
                    {
                        var error = JsonConvert.DeserializeObject<Dictionary<string, string>>(response);
                        ErrorMessage = error["error"] + "_" + error["error_description"];
                    }
                    catch (Exception)
                    {
                        ErrorMessage = e.Message;
                    }
                }
            }

            return respond;
        }

        /// <summary>
        /// Create an URL to be used by the Docusign API based on its version, and if the environment is demo.
        /// </summary>
        /// <param name="actionPath">The request type that will be done, and its specifications</param>
        /// <returns>Returns a full Docusign URL based on its version and if the environment */
        /// is demo. The enviroment can be determined by the Sign In process, or by the getAccountInformation 
        /// function that returns a baseURL, that contains the environment that must be used.</returns>
        private string createDocusignURL(string actionPath, string environmentURL)
        {
            return "https://" + environmentURL + "/restapi/" + _docusignAPIVersion + actionPath;
        }
        
        /// <summary>
        /// Get the Account Information based on the Authentication token.
        /// </summary>
        /// <param name="token">Authentication token that must be retrieved by the OAuth process.</param>
        /// <returns>Returns the account information INCLUDING the base URL that contains the environment that should be used.
        /// If any error occured the returned value will be null.</returns>
        public DocusignAccountInformation getAccountInformation(string token, string environmentURL)
        {
            string response = "";
            string url = createDocusignURL("/login_information", environmentURL);

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                // Sent as a bearer header; the token is not checked here, so an empty token
                // reaches the service and fails there.
                string token_header = "bearer " + token;
                request.Headers.Add("Authorization", token_header);
                request.Accept = "application/json";
                request.ContentType = "application/json";
                WebResponse httpResponse = null;

                // httpResponse is null when captured, so this using block disposes nothing: it is
                // closed once read, which frees its connection for the next request.
                using (httpResponse)
                {
                    request.Timeout = 60000;
                    httpResponse = request.GetResponse();
                    Stream responseStream = httpResponse.GetResponseStream();

                    // Read to its end, with or without a Content-Length header.
                    response = new StreamReader(responseStream, Encoding.UTF8).ReadToEnd();
                    httpResponse.Close();
                }
            }
            catch (Exception e)
            {
                logger.Error("Error while trying to get Docusign Account Information.  MESSAGE: " + e.Message +
                    ". STACK TRACE: " + e.StackTrace);
                // The message is also left in ErrorMessage, and the empty response then
                // deserializes to null, which is the documented failure value.
                ErrorMessage = _error = e.Message;
            }

            //serialize account information
            return JsonConvert.DeserializeObject<DocusignAccountInformation>(response);
        }
    }
}
