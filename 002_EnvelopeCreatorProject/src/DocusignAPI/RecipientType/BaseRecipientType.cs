/*
 * Lists the recipient type codes and defines the abstract base class, whose GetType returns each
 * subclass's code.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public enum RecipientTypeCode
    {
        CarbonCopy,
        Signer,
        InPersonSigner,
        Agent,
        CertifiedDelivery,
        Editor,
        Intermediary
    }

    public abstract class BaseRecipientType
    {
        public abstract RecipientTypeCode GetType();
    }

}
