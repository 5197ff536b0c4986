/*
 * Contract for generating an envelope result from envelope data alone.
 */
using EnvelopeCreatorProject.Models;

namespace EnvelopeCreatorProject.Interfaces
{
    public interface ISigner
    {
        EnvelopeResult GenerateEnvelope(EnvelopeData envelopeData);
    }
}
