/*
 * Writes phone authentication. After the shared AuthType members it adds a "phoneAuthentication"
 * object that holds the sender's numbers as a JSON string array and three settings as quoted
 * strings.
 */
using System.Linq;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
	public class PhoneAuthType : AuthType, IIdentityCheck
	{
		public string Build(Recipient recipient)
		{
			base.Build(recipient);
			_objRecipient.AppendLine("\"phoneAuthentication\":{");
			_objRecipient.AppendLine("\"senderProvidedNumbers\":[");
			// Each number is written as a quoted, escaped JSON string.
			_objRecipient.AppendLine(string.Join(",", recipient.PhoneAuthentication.SenderProvidedNumbers.Select(number => "\"" + EscapeJson(number) + "\"")));
			_objRecipient.AppendLine("],");
			_objRecipient.AppendLine(string.Format("\"recipMayProvideNumber\":\"{0}\",", recipient.PhoneAuthentication.RecipMayProvideNumber.ToString()));
			_objRecipient.AppendLine(string.Format("\"validateRecipProvidedNumber\":\"{0}\",", recipient.PhoneAuthentication.ValidateRecipProvidedNumber.ToString()));
			// The last member has no trailing comma; the closing brace carries it because
			// RecipientType writes routingOrder next.
			_objRecipient.AppendLine(string.Format("\"recordVoicePrint\":\"{0}\"", recipient.PhoneAuthentication.RecordVoicePrint.ToString()));
			_objRecipient.Append("},");
			return _objRecipient.ToString();
		}
	}
}
