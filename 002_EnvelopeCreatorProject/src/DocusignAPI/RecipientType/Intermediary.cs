/*
 * Intermediary recipient type with flags for editing name and email; GetType reports
 * RecipientTypeCode.Intermediary.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class Intermediary : BaseRecipientType
    {
        public bool CanEditEmail { get; set; }
        public bool CanEditName { get; set; }

        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.Intermediary;
        }
    }
}
