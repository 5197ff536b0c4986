/*
 * In-person signer type; GetType reports RecipientTypeCode.InPersonSigner, and the class has no
 * settings.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class InPersonSigner : BaseRecipientType
    {
        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.InPersonSigner;
        }
    }
}
