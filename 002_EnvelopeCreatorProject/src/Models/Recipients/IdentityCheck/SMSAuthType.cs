/*
 * Supports SMS authentication. RecipientSMSAuthentication holds sender-provided numbers,
 * SMSIdentityCheckRecipient attaches them to a Recipient, and SMSAuthType writes the shared
 * AuthType members followed by a "smsAuthentication" object listing those numbers as a JSON string
 * array. The recipient given to SMSAuthType must be that subclass, with SMSAuthentication and its
 * numbers set, or the call throws.
 */
using System.Linq;
using DocuSignAPI.APIService;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheck
{
    /// <summary>
    /// Plain holder for the numbers that SMSAuthType writes into senderProvidedNumbers.
    /// </summary>
    public class RecipientSMSAuthentication
    {
        private string[] _senderProvidedNumbers;

        public RecipientSMSAuthentication(string[] ProvidedNumbers)
        {
            SenderProvidedNumbers = ProvidedNumbers;
        }

        public RecipientSMSAuthentication()
        {
        }

        public string[] SenderProvidedNumbers
        {
            get { return _senderProvidedNumbers; }
            set { _senderProvidedNumbers = value; }
        }
    }

    /// <summary>
    /// Recipient subtype that carries the SMS settings; SMSAuthType reaches them only through a
    /// cast.
    /// </summary>
    public class SMSIdentityCheckRecipient : Recipient
    {
        private RecipientSMSAuthentication _sMSAuthentication;

        public RecipientSMSAuthentication SMSAuthentication
        {
            get { return _sMSAuthentication; }
            set { _sMSAuthentication = value; }
        }

        public SMSIdentityCheckRecipient()
        {
        }
    }

    public class SMSAuthType : AuthType, IIdentityCheck
    {
        public string Build(Recipient recipient)
        {
            base.Build(recipient);
            _objRecipient.AppendLine("\"smsAuthentication\":{");
            _objRecipient.AppendLine("\"senderProvidedNumbers\":[");
            // The recipient must be an SMSIdentityCheckRecipient, or this cast throws
            // InvalidCastException. Each number is written as a quoted, escaped JSON string.
            _objRecipient.AppendLine(string.Join(",", ((SMSIdentityCheckRecipient) recipient).SMSAuthentication.SenderProvidedNumbers.Select(number => "\"" + EscapeJson(number) + "\"")));
            _objRecipient.AppendLine("]");
            // The trailing comma separates this object from the routingOrder member that
            // RecipientType writes next.
            _objRecipient.Append("},");
            return _objRecipient.ToString();
        }
    }
}
