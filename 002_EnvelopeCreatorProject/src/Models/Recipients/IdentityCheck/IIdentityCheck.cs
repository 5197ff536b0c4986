/*
 * Builds a recipient's identity-check JSON members; NoAuthType returns a fixed lookup-disabled
 * member when no check applies.
 */
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
	public interface IIdentityCheck
	{
		string Build(Recipient recipient);
	}

	public class NoAuthType : IIdentityCheck
	{
		public string Build(Recipient recipient)
		{
			return "\"requireIdLookup\":\"false\",";
		}
	}
}
