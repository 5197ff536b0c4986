/*
 * Certified-delivery recipient type; GetType reports RecipientTypeCode.CertifiedDelivery, and the
 * class has no settings.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class CertifiedDelivery : BaseRecipientType
    {
        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.CertifiedDelivery;
        }
    }
}
