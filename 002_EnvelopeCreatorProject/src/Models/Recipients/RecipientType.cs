/*
 * Base for each recipient-kind serializer. AddRecipientData wraps the subclass's AddData output in
 * braces and adds commas by comparing a running count with the expected total. GetRecipientsData
 * returns the accumulated text, which subclasses wrap in a named array. AddRecipientCommonInfo
 * supplies the members that all kinds share, including identity-check output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DocuSignAPI.APIService;
using EnvelopeCreatorProject.Models.Recipients.IdentityCheck;
using EnvelopeCreatorProject.Models.Signers;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal abstract class RecipientType
	{
		protected StringBuilder _recipients;
		protected int _counter;
		protected int _totalCount;

		internal RecipientType(int totalCount)
		{
			_counter = 0;
			_recipients = new StringBuilder();
			_totalCount = totalCount;
		}

		protected abstract void AddData(Recipient objRecipient);

		/// <summary>
		/// Separators come out right only when totalCount equals the number of calls. With 2, the
		/// first object ends with a comma and the second does not.
		/// </summary>
		internal void AddRecipientData(Recipient objRecipient)
		{
			_counter++;
			_recipients.AppendLine("{");
			AddData(objRecipient);
			_recipients.AppendLine("}");
			if (_counter < _totalCount)
				_recipients.AppendLine(",");
		}

		protected void AddRecipientCommonInfo(Recipient objRecipient)
		{
			_recipients.AppendLine("\"recipientId\":\"" + EscapeJson(objRecipient.ID) + "\",");
			_recipients.AppendLine("\"accessCode\":\"" + EscapeJson(objRecipient.AccessCode) + "\",");
			// The builder's output ends with a comma, so routingOrder follows as the last member,
			// with none after it.
			_recipients.AppendLine(GetIdentityCheckBuilder(objRecipient.IDCheckConfigurationName).Build(objRecipient));
			_recipients.AppendLine("\"routingOrder\":\"" + EscapeJson(objRecipient.RoutingOrder) + "\"");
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

		/// <summary>
		/// Keys match exactly and case-sensitively; a null, empty or unmatched key gets NoAuthType.
		/// The dictionary is rebuilt on each call, so each buffered AuthType builder is used only
		/// once.
		/// </summary>
		private IIdentityCheck GetIdentityCheckBuilder(string key)
		{
			var lookup = new Dictionary<string, IIdentityCheck> {
				{"", new NoAuthType()},
				{"ID Check $", new IDCheck()},
				{"SMS Auth $", new SMSAuthType()},
				{"Phone Auth $", new PhoneAuthType()},
				{"Live ID", new SocialAuthType()},
				{"Facebook", new SocialAuthType()},
				{"Linkedin", new SocialAuthType()},
				{"Google", new SocialAuthType()},
				{"Salesforce", new SocialAuthType()},
				{"Twitter", new SocialAuthType()},
				{"Yahoo", new SocialAuthType()},
				{"OpenID", new SocialAuthType()}
			};

			return string.IsNullOrEmpty(key) ? new NoAuthType() : (lookup.ContainsKey(key) ? lookup[key] : new NoAuthType());
		}

		internal bool HasData()
		{
			// True once any recipient is added, since AddRecipientData always writes an opening
			// brace.
			return _recipients.Length > 0;
		}

		internal virtual string GetRecipientsData()
		{
			return _recipients.ToString();
		}
	}
}
