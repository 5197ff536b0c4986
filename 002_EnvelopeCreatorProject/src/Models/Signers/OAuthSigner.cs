using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using EnvelopeCreatorProject.Exceptions;
using System.IO;
using EnvelopeCreatorProject.Interfaces;
using System.Xml;
using EnvelopeCreatorProject.Models.Builders;
using Newtonsoft.Json;
using log4net;

namespace EnvelopeCreatorProject.Models.Signers
{
    /// <summary>
    /// Sends one envelope as a multipart POST. Subclasses supply only the auth headers and any
    /// extra credential checks.
    /// </summary>
    public abstract class OAuthSigner : ISigner
    {
        /// <summary>
        /// Returns or sets the token obtained through the standard authentication process. 
        /// </summary>
        public string AuthToken { get; set; }
        /// <summary>
        /// Returns or sets the Base Url obtained through the standard authentication process. 
        /// </summary>
        public string BaseURL { get; set; }

        /// <summary>
        /// Returns a Envelope Result object after with it creates an Envelope.
        /// </summary>
        /// <param name="EData">An Envelope Data object, created using EnvelopeData class. </param>
        /// <returns>An envelope result object with status of created envelope. </returns>
        public EnvelopeResult GenerateEnvelope(EnvelopeData EData)
        {
            // This check runs before any body is built, so a missing token or base URL fails fast
            // with an exception instead of an EnvelopeResult.
            if (!ValidateAuthInfo())
                throw new OAuthTokenAuthorizationException();

            //Populating the request body.
            string requestBody = "";

            // Only ArgumentNullException from the builders becomes an InvalidParameter result; any
            // other exception propagates to the caller.
            try
            {
                requestBody = GetRequestBody(EData);
            }
            catch (ArgumentNullException argNull)
            {
                return new EnvelopeResult
                {
                    EnvelopeResponse = null,
                    ErrorCode = ErrorCode.InvalidParameter,
                    Message = "Invalid Parameter. " + argNull.ParamName 
                };
            }

            //Configuring boundaries, it's like a divide between object in mixed content.
            
            //This is necessary to build the request data, in fact this contains most of the call information, such as attributes that makes the system 
            //knows what upload to use 'Json Data'
            string recipientData = CreateRESTRequestData(requestBody);

            //The boundary between the request body and the rest  
            byte[] rosetta = System.Text.Encoding.UTF8.GetBytes("\r\n--DOCUSIGNENVELOPE--");
            // These are the bytes of the JSON part, sent first in the body.
            byte[] recipients = System.Text.Encoding.UTF8.GetBytes(recipientData);

            //This will hold the server response, the default is empty. 
            string responseJson = "";

            //Where Docusign will service will be executed.     
            string url = BaseURL + "/envelopes";

            //For fileLength
            int docPdfLen = 0;

            //For the Xml creation. 
            int docCount = 0;
            
            //Calculating the Docusign Contents. 
            foreach (DocusignDocument d in EData.Documents)
            {
                // The document part headers are built here only to measure them. They must match
                // byte for byte what BuildRequest writes, because ContentLength is fixed before
                // the stream is written.
                StringBuilder filestringBuilder = new StringBuilder();
                AppendToRequest(d, filestringBuilder, docCount);
                Byte[] pdf = d.PDF;
                // Example: a 1000-byte PDF with a 120-byte header adds 1120. A document whose PDF
                // is null throws NullReferenceException here.
                docPdfLen += pdf.Length + System.Text.Encoding.UTF8.GetBytes(filestringBuilder.ToString()).Length;
                docCount++;
            }

            try
            {
                //Configuring HTTP METHOD. 
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				Stream requestDataStream = null;
                BuildRequest(request, requestDataStream, EData.Documents, rosetta, recipients, url, docPdfLen);

                //Setting a timeout
				HttpWebResponse response = null;                
                // 60 seconds. It applies to GetResponse; the request stream has already been
                // written inside BuildRequest.
                request.Timeout = 60000;

                //Result HTTP Request, M_C JSON Response Body
                response = (HttpWebResponse)request.GetResponse();
                Stream responseDataStream = response.GetResponseStream();
                // The response is read to its end, so a reply without a Content-Length header
                // (chunked) is read whole too.
                StreamReader rdr = new StreamReader(responseDataStream, System.Text.Encoding.UTF8);
                responseJson = rdr.ReadToEnd();
                response.Close();
            }
            catch (WebException e)
            {
                // Any failure reading or parsing the error body is ignored, so a non-JSON error or
                // a null response still returns DocusignError with an empty detail.
                string docusignMessage = "";
                try
                {
                    //Read the Error Response. 
                    string body = new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
                    e.Response.Close();

                    //Deserialize the Response. 
                    Dictionary<string, string> dataReturn = JsonConvert.DeserializeObject<Dictionary<string, string>>(body);
                    
                    //Parse the Response. 
                    docusignMessage = string.Concat("Docusign's response: ",  dataReturn["message"]);
                    // The whole raw error body is logged, not only the message field.
                    logger.Error(string.Format("Create Envelope - Error: {0}", body));
                }
                catch (Exception)
                { }
                
                return new EnvelopeResult
                {
                    EnvelopeResponse = null,
                    ErrorCode = ErrorCode.DocusignError,
                    Message = string.Format("There was an error while calling Docusign. Please, contact an administrator. {0}", docusignMessage)
                };
            }

            // EnvelopeResponse holds the raw JSON text from the server.
            return new EnvelopeResult
                {
                    EnvelopeResponse = responseJson,
                    ErrorCode = ErrorCode.Success,
                    Message = "Envelope created successfully"
                };
        }

        /// <summary>
        /// Abstract method that Sets request headers depending on the signing process (Sendonbehalfof or standard) 
        /// </summary>
        /// <param name="request">The HttpWebRequest method to add the request headers.</param>
        internal abstract void SetHeaderCollection(HttpWebRequest request);

        /// <summary>
        /// Returns the request data (Boundaries, Delimitators, etc.) in string form. 
        /// </summary>
        /// <param name="jsonBody">The body of the object that has json formatod data.</param>
        /// <returns>Returns a string with all the request data.</returns>
        private string CreateRESTRequestData(string jsonBody)
        {
            StringBuilder requestData = new StringBuilder();
            requestData.AppendLine("--DOCUSIGNENVELOPE");// BOUNDARY STRING AND CONTENT-TYPE
            requestData.AppendLine("Content-Type: application/json"); //Header for the Json Data
            requestData.AppendLine("Content-Disposition: form-data");
            requestData.AppendLine();
            requestData.AppendLine(jsonBody);
            return requestData.ToString();
        }

        /// <summary>
        /// Appends the request data for a document with format (Boundaries, Delimitators, etc.) to the given builder.
        /// </summary>
        /// <param name="document">The docusign document in which its content will be added to the request data. </param>
        /// <param name="requestData">The builder that receives the request data of the document.</param>
        /// <param name="count">Controls the determine the first Document and add an empty before next boundary if necessary.</param>
        private void AppendToRequest(DocusignDocument document, StringBuilder requestData, int count)
        {
            // The first document follows the JSON part directly. Later ones need a CRLF to end the
            // previous PDF's bytes before the next boundary.
            if (count != 0)
            {
                 requestData.AppendLine("");// Add before the boundary if it isn't the first document
            }
            
            requestData.AppendLine("--DOCUSIGNENVELOPE"); //BOUNDARY
            requestData.AppendLine("Content-Type: application/pdf"); //HEADER FOR THE DOCUMENT
            
            //Docusign REST API provides a File Name and Document ID
            string id = document.ID.ToString();
            // The documentId here links the file part to the same id in the JSON documents list.
            requestData.AppendLine("Content-Disposition: file; filename=" + document.FileName + ";documentId=" + id + "");
            requestData.AppendLine(); //BodyBytes, DATA! 
        }

        /// <summary>
        /// Build the Http method according to its parameters. 
        /// </summary>
        /// <param name="request">HttpWebRequest object to be completed. </param>
        /// <param name="requestDataStream">Data in form of Stream (from MSDN) represeting what it will be send. </param>
        /// <param name="documents">DocusignDocument container, the method will iterate this container extracting necessary information. </param>
        /// <param name="requestBodyEnd">Rosetta: Boundary between the Request body and other elements in a mixed content.  </param>
        /// <param name="recipientData">Information to the Default boundary over a mixed content. </param>
        /// <param name="url">Where Docusign Envelope Service will be executed.</param>
        /// <param name="filesLength">Length of the sum documents + filestrings. </param>
        private void BuildRequest(HttpWebRequest request, Stream requestDataStream, List<DocusignDocument> documents, byte[] requestBodyEnd, byte[] recipientData, string url, int filesLength)
        {
            // The parts are written in a fixed order: the JSON part, each document header followed
            // by its PDF, then the closing boundary. ContentLength is the sum of exactly these.
            request.Method ="POST";
            request.ContentType = "multipart/form-data; boundary=DOCUSIGNENVELOPE";
            request.ContentLength = recipientData.Length + requestBodyEnd.Length + filesLength;
            request.Credentials = CredentialCache.DefaultCredentials;

            //Set the header collection depending on the signing process (Standard vs SendOnBehalfOf)
            SetHeaderCollection(request);            

            request.Accept = "application/json";

            // Opening the request stream sends the headers, so every header must be set before
            // this line.
            requestDataStream = request.GetRequestStream();
            requestDataStream.Write(recipientData, 0, recipientData.Length);
            int scount = 0;
            foreach (DocusignDocument d in documents)
            {
                StringBuilder filestringBuilder = new StringBuilder();
                AppendToRequest(d, filestringBuilder, scount);
                Byte[] pdf = d.PDF;
                Byte[] arrBytes = System.Text.Encoding.UTF8.GetBytes(filestringBuilder.ToString());
                requestDataStream.Write(arrBytes, 0, arrBytes.Length);
                requestDataStream.Write(pdf, 0, pdf.Length);
                scount++;
            }
            requestDataStream.Write(requestBodyEnd, 0, requestBodyEnd.Length);
            requestDataStream.Close();
        }

        /// <summary>
        /// Return a string json data with the request body. 
        /// </summary>
        /// <param name="EData">An Envelope Data object, created using EnvelopeData class. </param>
        /// <returns>An string json with the request body. </returns>
        private string GetRequestBody(EnvelopeData EData)
        {
            // The JSON keys come out in this builder order. Each builder writes its own fragment,
            // including any separators, into the shared builder.
            var builders = new List<IEnvelopeBuilder>
            {
                new EnvelopeStatusBuilder(),
                new EnvelopeMailBuilder(EData.MailBody, EData.MailSubject),
                new EnvelopeSettingsBuilder(EData.EnvelopeSettings), 
                new EnvelopeDocumentBuilder(EData.Documents),
                new EnvelopeRecipientBuilder(EData.Recipients, EData.Tabs, EData.DateSignedFields, EData.Host)
            };

            StringBuilder jsonBody = new StringBuilder();
            jsonBody.AppendLine("{");
            builders.ForEach(b => b.BuildTo(jsonBody));
            jsonBody.Append("}");

            return jsonBody.ToString();
        }

        /// <summary>
        /// Performs a validation of AuthToken and BaseURL property not been null. 
        /// </summary>
        /// <returns>True if all auth info is present, false if not.</returns>
        protected virtual bool ValidateAuthInfo()
        {
            // Only checks that the values are present, not that they are valid.
            return !string.IsNullOrEmpty(AuthToken) && !string.IsNullOrEmpty(BaseURL);
        }

        readonly ILog logger = LogManager.GetLogger("Signer");
    }
}
