/*
 * Contract for creating an envelope from account authentication and envelope data.
 */
using EnvelopeCreatorProject.Models;

namespace EnvelopeCreatorProject.Interfaces
{
    public interface IEnvelopeCreator
    {
        EnvelopeResult CreateEnvelope(AccountAuthentication authentication, EnvelopeData EData);
    }
}
