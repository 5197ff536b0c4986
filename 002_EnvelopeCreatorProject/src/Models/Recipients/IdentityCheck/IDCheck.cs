/*
 * Returns only the shared ID lookup and configuration members that AuthType writes.
 */
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
	public class IDCheck : AuthType, IIdentityCheck
	{
		public string Build(Recipient recipient)
		{
			base.Build(recipient);
			return _objRecipient.ToString();
		}
	}
}
