/*
 * Writes the emailBlurb and emailSubject JSON properties, escaped with JsonConvert.ToString. Each
 * ends with a comma, so further properties must follow in the enclosing object.
 */
using System.Text;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Builders
{
    internal class EnvelopeMailBuilder : IEnvelopeBuilder
    {
        private readonly string _body;
        private readonly string _subject;

        internal EnvelopeMailBuilder(string body, string subject)
        {
            _body = body;
            _subject = subject;
        }

        public void BuildTo(StringBuilder strBuilder)
        {
            strBuilder.AppendLine($"\"emailBlurb\":{JsonConvert.ToString(_body)},");
            strBuilder.AppendLine($"\"emailSubject\":{JsonConvert.ToString(_subject)},");
        }
    }
}
