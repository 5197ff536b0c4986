/*
 * Agent recipient type with flags for editing name and email; GetType always reports
 * RecipientTypeCode.Agent.
 */
namespace EnvelopeCreatorProject.DocusignAPI.RecipientType
{
    public class Agent : BaseRecipientType
    {
        public bool CanEditEmail { get; set; }
        public bool CanEditName { get; set; }

        public override RecipientTypeCode GetType()
        {
            return RecipientTypeCode.Agent;
        }
    }
}
