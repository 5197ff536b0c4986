/*
 * Serializes in-person signer recipients into an "inPersonSigners" JSON array. Each object holds
 * the host's email and name, the signer's name, email and role, and the shared RecipientType
 * members. Signature info and tabs from SignerRecipients follow. The host is given once at
 * construction and written into every recipient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DocuSignAPI.APIService;
using EnvelopeCreatorProject.Models.Signers;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class InPersonSigners : SignerRecipients
	{
		private readonly HostSigner _host;

		internal InPersonSigners(int totalCount, List<Tab> signTabs, List<Tab> initialsTabs, List<Tab> dataSignFields, 
			HostSigner host)
			: base(totalCount, signTabs, initialsTabs, dataSignFields)
		{
			_host = host;
		}

		protected override void AddData(Recipient objRecipient)
		{
			// Checked per recipient, so a missing host throws only when a recipient is added; an
			// empty set never throws.
			if (_host == null || string.IsNullOrEmpty(_host.HostEmail) || string.IsNullOrEmpty(_host.HostName))
				throw new ArgumentNullException("HostSigner not supplied for In-Person signing");

			// Order matters: common info ends with routingOrder and no comma, and
			// AddSignatureInfoTo begins with the comma that separates it.
			AddRecipientInPersonInfo(objRecipient);
			AddSignatureInfoTo(objRecipient);
			AddSignTabs(objRecipient);
		}

		private void AddRecipientInPersonInfo(Recipient objRecipient)
		{
			_recipients.AppendLine("\"hostEmail\":\"" + EscapeJson(_host.HostEmail) + "\",");
			_recipients.AppendLine("\"hostName\":\"" + EscapeJson(_host.HostName) + "\",");
			
			_recipients.AppendLine("\"signerName\":\"" + EscapeJson(objRecipient.UserName) + "\",");
			_recipients.AppendLine("\"signerEmail\":\"" + EscapeJson(objRecipient.Email) + "\",");
			_recipients.AppendLine("\"roleName\":\"" + EscapeJson(objRecipient.RoleName) + "\",");
			AddRecipientCommonInfo(objRecipient);
		}

		private static string EscapeJson(object value)
		{
			var text = Convert.ToString(value);
			var sb = new StringBuilder(text.Length);
			foreach (var c in text)
			{
				if (c == '"' || c == '\\') sb.Append('\\').Append(c);
				else if (c < ' ') sb.AppendFormat("\\u{0:x4}", (int)c);
				else sb.Append(c);
			}
			return sb.ToString();
		}

		internal override string GetRecipientsData()
		{
			return "\"inPersonSigners\":[" + base.GetRecipientsData() + "]";
		}
	}
}
