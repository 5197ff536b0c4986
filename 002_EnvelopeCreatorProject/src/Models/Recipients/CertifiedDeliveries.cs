/*
 * Serializes certified-delivery recipients into a "certifiedDeliveries" JSON array. Each object
 * holds escaped email and name plus the shared RecipientType members, and GetRecipientsData wraps
 * the collected objects.
 */
using System;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class CertifiedDeliveries : RecipientType
	{
		internal CertifiedDeliveries(int totalCount) : base(totalCount)
		{
		}

		protected override void AddData(Recipient objRecipient)
		{
			// Email and name end with commas because AddRecipientCommonInfo always appends further
			// members after them.
			_recipients.AppendLine("\"email\":\"" + EscapeJson(objRecipient.Email) + "\",");
			_recipients.AppendLine("\"name\":\"" + EscapeJson(objRecipient.UserName) + "\",");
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
			return "\"certifiedDeliveries\":[" + base.GetRecipientsData() + "]";
		}
	}
}
