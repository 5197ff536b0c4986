/*
 * Writes only the shared ID lookup and configuration members from AuthType, giving the same output
 * as IDCheck.
 */
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
	public class SocialAuthType : AuthType, IIdentityCheck
	{
		public string Build(Recipient recipient)
		{
			base.Build(recipient);
			return _objRecipient.ToString();
		}
	}
}
