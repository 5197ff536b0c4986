/*
 * Serializes agent recipients into an "agents" JSON array. AddData writes escaped email, name and
 * two edit-permission flags, each followed by a comma. The base class then appends the shared
 * members and wraps each recipient in braces.
 */
using System;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class Agents : RecipientType
	{
		internal Agents(int totalCount) : base(totalCount)
		{
		}

		protected override void AddData(Recipient objRecipient)
		{
			_recipients.AppendLine("\"email\":\"" + EscapeJson(objRecipient.Email) + "\",");
			_recipients.AppendLine("\"name\":\"" + EscapeJson(objRecipient.UserName) + "\",");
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
			return "\"agents\":[" + base.GetRecipientsData() + "]";
		}
	}
}
