/*
 * Builder that replaces a recipient's RecipientType with a new Signer; it is also the fallback for
 * unknown send codes.
 */
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;

namespace GalveTix.SelfService.Recipients.SignRecipients
{
    public class EmailToSignRecipientBuilder : IRecipientSendTypeBuilder
    {
        public void Build(Recipient recipient)
        {
            recipient.RecipientType = new Signer();
        }
    }
}
