/*
 * Builder that replaces a recipient's RecipientType with a new CertifiedDelivery, discarding any
 * deserialized value.
 */
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;

namespace GalveTix.SelfService.Recipients.SignRecipients
{
    public class CertifiedDeliveriesRecipientBuilder : IRecipientSendTypeBuilder
    {
        public void Build(Recipient recipient)
        {
            recipient.RecipientType = new CertifiedDelivery();
        }
    }
}
