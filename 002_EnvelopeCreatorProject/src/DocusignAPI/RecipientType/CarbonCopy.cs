/*
 * Carbon-copy recipient type; GetType reports RecipientTypeCode.CarbonCopy, and the class has no
 * settings.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class CarbonCopy : BaseRecipientType
    {
        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.CarbonCopy;
        }
    }
}
