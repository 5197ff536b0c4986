/*
 * Editor recipient type; GetType reports RecipientTypeCode.Editor, and the class has no settings.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class Editor : BaseRecipientType
    {
        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.Editor;
        }
    }
}
