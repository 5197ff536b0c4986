/*
 * Writes the envelope's documents array as a JSON fragment, one object per document with name,
 * documentId and order, followed by a trailing comma.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Builders
{
    internal class EnvelopeDocumentBuilder : IEnvelopeBuilder
    {
        private readonly List<DocusignDocument> _documents;

        public EnvelopeDocumentBuilder(List<DocusignDocument> documents)
        {
            _documents = documents;
        }

        public void BuildTo(StringBuilder strBuilder)
        {
            strBuilder.AppendLine("\"documents\":[");
            strBuilder.AppendLine(string.Join(",", _documents.Select(getTabMetaData)));
            strBuilder.AppendLine("],");
        }

        private string getTabMetaData(DocusignDocument doc)
        {
            // JsonConvert.ToString quotes and escapes each value; for example, file a.pdf with ID
            // 1 and Order 2 gives {"name":"a.pdf","documentId":"1","order":"2"}.
            return $"{{\"name\":{JsonConvert.ToString(doc.FileName)},\"documentId\":{JsonConvert.ToString(doc.ID.ToString())},\"order\":{JsonConvert.ToString(doc.Order.ToString())}}}";
        }
    }
}
