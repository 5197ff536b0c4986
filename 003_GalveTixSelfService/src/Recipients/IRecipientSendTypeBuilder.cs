/*
 * Contract for setting a recipient's RecipientType from its send type.
 */
using EnvelopeCreatorProject.DocusignAPI;

namespace GalveTix.SelfService.Recipients
{
    public interface IRecipientSendTypeBuilder
    {
        void Build(Recipient recipient);
    }
}
