/*
 * Signer recipient type; GetType reports RecipientTypeCode.Signer, and the class has no settings.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class Signer : BaseRecipientType
    {
        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.Signer;
        }
    }
}
