/*
 * Base for identity-check builders that share one text buffer. Build appends the ID lookup and
 * configuration-name members, each with a trailing comma, and subclasses append their own members
 * before returning the buffer.
 */
using System;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
	public abstract class AuthType
	{
		/// <summary>
		/// Never cleared, so a second Build on the same instance repeats its members.
		/// </summary>
		protected StringBuilder _objRecipient;

		protected AuthType()
		{
			_objRecipient = new StringBuilder();
		}

		public void Build(Recipient recipient)
		{
			_objRecipient.AppendLine("\"requireIdLookup\":\"" + EscapeJson(recipient.RequireIDLookup) + "\",");
			_objRecipient.AppendLine("\"idCheckConfigurationName\":\"" + EscapeJson(recipient.IDCheckConfigurationName) + "\",");
		}

		protected static string EscapeJson(object value)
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
	}
}
