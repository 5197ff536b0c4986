/*
 * Serializes carbon-copy recipients into a "carbonCopies" JSON array. AddData writes escaped email
 * and name, then the base class's shared members, and GetRecipientsData wraps the objects gathered
 * by AddRecipientData.
 */
using System;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class CarbonCopy : RecipientType
	{
		internal CarbonCopy(int totalCount) : base(totalCount)
		{
		}

		protected override void AddData(Recipient objRecipient)
		{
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
			// The base text holds the comma-separated recipient objects; with none added this
			// yields an empty array.
			return "\"carbonCopies\":[" + base.GetRecipientsData() + "]";
		}
	}
}
