/*
 * Each builder appends its fragment of the envelope JSON to a shared StringBuilder.
 */
using System.Text;

namespace EnvelopeCreatorProject.Models.Builders
{
    public interface IEnvelopeBuilder
    {
        void BuildTo(StringBuilder strBuilder);
    }
}
