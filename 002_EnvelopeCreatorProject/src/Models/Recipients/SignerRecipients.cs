/*
 * Base for signer-style serializers that adds signature info and a "tabs" object to each
 * recipient. The three tab lists are stored once and shared by all recipients. AddTabs writes a
 * recipient's matching tabs as a named array, and AddSignTabs chains three such calls, passing
 * along whether anything was written so commas fall only between arrays. Subclasses call
 * AddSignatureInfoTo before AddSignTabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients
{
	internal class SignerRecipients : RecipientType
	{
		private readonly List<Tab> _signHereTabs;
		private readonly List<Tab> _initialsTabs;
		private readonly List<Tab> _dataSignFields;

		internal SignerRecipients(int totalCount, List<Tab> signHereTabs, List<Tab> initialsTabs, List<Tab> dataSignFields)
			: base(totalCount)
		{
			_signHereTabs = signHereTabs;
			_initialsTabs = initialsTabs;
			_dataSignFields = dataSignFields;
		}

		protected override void AddData(Recipient objRecipient)
		{
		}

		/// <summary>
		/// Picks tabs whose RecipientID equals the recipient's ID and returns false without writing
		/// if there are none. When isFirstBlock is false, a comma goes before the array.
		/// </summary>
		protected bool AddTabs(List<Tab> tabs, Recipient objRecipient, string name, bool isFirstBlock)
		{
			var objTabs = tabs.FindAll(tab => tab.RecipientID == objRecipient.ID);
			if (!objTabs.Any())
				return false;

			if (!isFirstBlock)
				_recipients.AppendLine(",");
			
			_recipients.AppendLine("\"" + name + "\":[");
			_recipients.AppendLine(string.Join(",", objTabs.Select(getTabMetaData)));
			_recipients.AppendLine("]");
			return objTabs.Any();
		}

		/// <summary>
		/// Each tab becomes one object with position, document ID, page number and recipient ID as
		/// escaped strings.
		/// </summary>
		protected string getTabMetaData(Tab tab)
		{
			return "{\"xPosition\":\"" + EscapeJson(tab.XPosition) + "\",\"yPosition\":\"" + EscapeJson(tab.YPosition) +
				   "\",\"documentId\":\"" + EscapeJson(tab.DocumentID) + "\",\"pageNumber\":\"" + EscapeJson(tab.PageNumber) +
				   "\",\"recipientId\":\"" + EscapeJson(tab.RecipientID) + "\"}";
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

		protected void AddSignatureInfoTo(Recipient objRecipient)
		{
			// The separating comma is written even when SignatureInfo is null; when present, the
			// object ends with a comma so the tabs object can follow.
			_recipients.AppendLine(", ");
			if (objRecipient.SignatureInfo == null)
				return;
			_recipients.AppendLine("\"signatureInfo\":{");
			_recipients.AppendLine("\"fontStyle\":\"" + EscapeJson(objRecipient.SignatureInfo.FontStyle) + "\",");
			_recipients.AppendLine("\"signatureName\":\"" + EscapeJson(objRecipient.SignatureInfo.SignatureName) + "\",");
			_recipients.AppendLine("\"signatureInitials\":\"" + EscapeJson(objRecipient.SignatureInfo.SignatureInitials) + "\"");
			_recipients.AppendLine("},");
		}

		/// <summary>
		/// Writes the tab arrays in a fixed order: sign here, initials, date signed. Only the first
		/// array written has no leading comma.
		/// </summary>
		protected void AddSignTabs(Recipient objRecipient)
		{
			_recipients.AppendLine("\"tabs\":{");
			bool written = AddTabs(_signHereTabs, objRecipient, "signHereTabs", true);
			// Example: with no sign-here tabs but some initials, the initials array gets no
			// leading comma, then written is true so date-signed tabs get one.
			written = AddTabs(_initialsTabs, objRecipient, "initialHereTabs", !written) || written;
			AddTabs(_dataSignFields, objRecipient, "dateSignedTabs", !written);
			_recipients.AppendLine("}");
		}
	}
}
