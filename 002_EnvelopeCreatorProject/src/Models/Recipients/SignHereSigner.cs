/*
 * Serializes ordinary signers into a "signers" JSON array. Each object holds escaped email and
 * name, the shared RecipientType members, optional signature info and the recipient's tabs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class SignHereSigner : SignerRecipients
	{
		internal SignHereSigner(int totalCount, List<Tab> signHereTabs, List<Tab> initialsTabs, List<Tab> dataSignFields)
			: base(totalCount, signHereTabs, initialsTabs, dataSignFields)
		{
		}

		protected override void AddData(Recipient objRecipient)
		{
			_recipients.AppendLine("\"email\":\"" + EscapeJson(objRecipient.Email) + "\",");
			_recipients.AppendLine("\"name\":\"" + EscapeJson(objRecipient.UserName) + "\",");
			// This order is needed: routingOrder, the last common member, has no comma, and
			// AddSignatureInfoTo opens with one.
			AddRecipientCommonInfo(objRecipient);
			AddSignatureInfoTo(objRecipient);
			AddSignTabs(objRecipient);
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
			return "\"signers\":[" + base.GetRecipientsData() + "]";
		}
	}
}
