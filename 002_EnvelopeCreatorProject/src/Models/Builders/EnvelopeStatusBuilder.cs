/*
 * Writes the fixed property "status":"sent" with a trailing comma into the envelope JSON.
 */
using System.Text;

namespace EnvelopeCreatorProject.Models.Builders
{
    internal class EnvelopeStatusBuilder : IEnvelopeBuilder
    {
        public void BuildTo(StringBuilder strBuilder)
        {
            strBuilder.AppendLine("\"status\":\"sent\",");
        }
    }
}
