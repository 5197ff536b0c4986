/*
 * Web API endpoint that runs the self-service flow: it reads the raw request body, gets a token,
 * fetches envelope data, attaches account credentials and creates the envelope through
 * RequestHelper. The steps must run in this order because each one feeds the next.
 */
using EnvelopeCreatorProject;
using EnvelopeCreatorProject.Models;
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using GalveTix.SelfService.Classes;
using GalveTix.SelfService.ContractResolvers;

namespace GalveTix.SelfService.Controllers
{
    public class SignController : ApiController
    {
        private readonly RequestHelper _helper;
        /// <summary>
        /// Both settings are read from AppSettings when each controller instance is created.
        /// </summary>
        private readonly string _docusignAPIVersion = ConfigurationManager.AppSettings["DocusignAPIVersion"];
        private readonly string _docusignIntegratorKey = ConfigurationManager.AppSettings["DocusignIntegratorKey"];

        public SignController()
        {
            _helper = new RequestHelper();
        }

        /// <summary>
        /// Reached through attribute routing, which WebApiConfig enables with
        /// MapHttpAttributeRoutes.
        /// </summary>
        [System.Web.Http.HttpPost]
        [Route("sign/selfservice")]
        public async Task<EnvelopeResult> SelfService(HttpRequestMessage request)
        {
            string jsonString = await request.Content.ReadAsStringAsync();

            // Token generation runs before the try block, so an exception here is not turned into
            // the generic 500 response below.
            string token = _helper.GenerateRenvifenToken();

            try
            {
                var envelopeData = _helper.GetEnvelopeData(jsonString, token);

                envelopeData.AccountAuthentication = _helper.GetDocusignAuthentication();

                var envelopeCreatorResult = _helper.GenerateDocusignEnvelope(envelopeData,
                    _docusignIntegratorKey,
                    _docusignAPIVersion);

                return envelopeCreatorResult;
            }
            catch (Exception e)
            {
                // Every exception inside the try block is answered with the same generic 500 body;
                // the exception details are not put in the response.
                throw new HttpResponseException(new HttpResponseMessage(HttpStatusCode.InternalServerError)
                {
                    Content = new StringContent("An error occurred, please try again or contact the administrator."),
                    ReasonPhrase = "Internal Server Error"
                });
            }
        }
    }
}
