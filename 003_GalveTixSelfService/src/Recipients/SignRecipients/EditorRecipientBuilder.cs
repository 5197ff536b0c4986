/*
 * Builder that replaces a recipient's RecipientType with a new Editor, discarding any deserialized
 * value.
 */
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;

namespace GalveTix.SelfService.Recipients.SignRecipients
{
    public class EditorRecipientBuilder : IRecipientSendTypeBuilder
    {
        public void Build(Recipient recipient)
        {
            recipient.RecipientType = new Editor();
        }
    }
}
