/*
 * Serializes intermediary recipients into an "intermediaries" JSON array. AddData writes escaped
 * email, name, the email-notification inheritance flag and two edit-permission flags, then the
 * shared RecipientType members. GetRecipientsData wraps the collected objects.
 */
using System;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class Intermediaries : RecipientType
	{
		internal Intermediaries(int totalCount) : base(totalCount)
		{
		}

		protected override void AddData(Recipient objRecipient)
		{
			_recipients.AppendLine("\"email\":\"" + EscapeJson(objRecipient.Email) + "\",");
			_recipients.AppendLine("\"name\":\"" + EscapeJson(objRecipient.UserName) + "\",");
			_recipients.AppendLine("\"inheritEmailNotificationConfiguration\":\"" + EscapeJson(objRecipient.InheritEmailNotificationConfiguration) + "\",");
			// The intermediary's edit permissions come from the same Agent-named recipient
			// properties that Agents uses.
			_recipients.AppendLine("\"canEditRecipientEmails\":\"" + EscapeJson(objRecipient.AgentCanEditEmail) + "\",");
			_recipients.AppendLine("\"canEditRecipientNames\":\"" + EscapeJson(objRecipient.AgentCanEditName) + "\",");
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
			// With no recipients added, this yields an empty array.
			return "\"intermediaries\":[" + base.GetRecipientsData() + "]";
		}
	}
}
