/*
 * Where signing takes place: Online is 0 and InPerson is 1.
 */
namespace EnvelopeCreatorProject.Models
{
    public enum SignLocation
    {
        Online, InPerson
    }
}
