/*
 * Each test wraps a caller-given Recipients array in a two-document self-service request, starts
 * the service for that one request, and checks the HTTP reply. A filled list must come back with
 * an envelope id. An empty list must end in a 500.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Microsoft.Owin.Hosting;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace GalveTix.SelfService.Test
{
    /// <summary>
    /// Posts self-service requests to the service, started as Program starts it, against the
    /// Renvifen and signing-service stand-ins.
    /// </summary>
    [TestFixture]
    internal class SelfServiceTest
    {
        /// <summary>
        /// The same minimal PDF bytes serve both documents. They are base64 because the JSON
        /// carries the PDF as a string.
        /// </summary>
        private static readonly string Pdf = Convert.ToBase64String(Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n"));

        private static HttpResponseMessage Post(string recipients)
        {
            // The only tab targets recipient "1" on document 2, so a request that drops either of
            // them changes what the tab points at.
            string body = "{\"MailSubject\":\"Please sign\",\"MailBody\":\"Two forms\"," +
                          "\"Documents\":[{\"ID\":1,\"FileName\":\"a.pdf\",\"Order\":1,\"PDF\":\"" + Pdf + "\"}," +
                          "{\"ID\":2,\"FileName\":\"b.pdf\",\"Order\":2,\"PDF\":\"" + Pdf + "\"}]," +
                          "\"Recipients\":" + recipients + "," +
                          "\"Tabs\":[{\"RecipientID\":\"1\",\"DocumentID\":\"2\",\"PageNumber\":\"1\",\"XPosition\":\"100\",\"YPosition\":\"100\",\"Type\":1}]}";
            // The host is started and disposed inside each call. HttpClient buffers the response
            // body by default, so the returned message stays readable after the host stops.
            using (WebApp.Start<Startup>("http://localhost:9000/"))
            using (var client = new HttpClient())
            {
                return client.PostAsync("http://localhost:9000/sign/selfservice",
                    new StringContent(body, Encoding.UTF8, "application/json")).Result;
            }
        }

        [Test]
        public void SelfServiceCreatesEnvelopeForRecipientsOfEachSendType()
        {
            // One recipient per SendType value, so both send paths go into one envelope.
            var response = Post("[{\"ID\":\"1\",\"UserName\":\"Ann Signer\",\"Email\":\"ann@mail.example\",\"RoutingOrder\":1,\"SendType\":\"ETC\"}," +
                                "{\"ID\":\"2\",\"UserName\":\"Carl Copy\",\"Email\":\"carl@mail.example\",\"RoutingOrder\":2,\"SendType\":\"SC\"}]");

            Assert.AreEqual(HttpStatusCode.OK, response.StatusCode);
            var result = JObject.Parse(response.Content.ReadAsStringAsync().Result);
            // The whole result is passed as the failure message, so a nonzero ErrorCode shows the
            // service's explanation.
            Assert.AreEqual(0, (int)result["ErrorCode"], result.ToString());
            // EnvelopeResponse holds JSON as a string and is parsed a second time. Thirty-six
            // characters matches a hyphenated GUID such as Guid.ToString gives.
            StringAssert.IsMatch("^[0-9a-f-]{36}$", (string)JObject.Parse((string)result["EnvelopeResponse"])["envelopeId"]);
        }

        [Test]
        public void SelfServiceWithoutRecipientsFails()
        {
            var response = Post("[]");

            // The reason phrase is checked as well as the status code.
            Assert.AreEqual(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.AreEqual("Internal Server Error", response.ReasonPhrase);
        }
    }
}
