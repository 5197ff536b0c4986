/*
 * Turns a recipient's authentication settings into a JSON fragment through
 * IIdentityCheckBuilder.Build. Each of the four AuthTypeBuilder subclasses calls base.Build and
 * then returns the inherited _objRecipient text; the phone and SMS builders first append their own
 * authentication object. Those two cast RecipientAuthentication to PhoneRecipientAuthentication or
 * SmsRecipientAuthentication, so a recipient holding any other authentication type makes the cast
 * throw InvalidCastException.
 */
using System.Linq;
using EnvelopeCreatorProject.DocusignAPI;
using EnvelopeCreatorProject.Models.Recipients.IdentityCheck;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.Models.Recipients.IdentityCheckBuilders
{
    public interface IIdentityCheckBuilder
    {
        string Build(Recipient recipient);
    }

    // Identity check builders
    public class IdCheckBuilderBuilder : AuthTypeBuilder, IIdentityCheckBuilder
    {
        /// <summary>
        /// Adds nothing beyond what base.Build puts into _objRecipient.
        /// </summary>
        public string Build(Recipient recipient)
        {
            base.Build(recipient);
            return _objRecipient.ToString();
        }
    }

    public class PhoneAuthTypeBuilder : AuthTypeBuilder, IIdentityCheckBuilder
    {
        public string Build(Recipient recipient)
        {
            base.Build(recipient);
            _objRecipient.AppendLine("\"phoneAuthentication\":{");
            _objRecipient.AppendLine("\"senderProvidedNumbers\":[");
            // Each number is written as a quoted, escaped JSON string. An empty list gives an
            // empty array.
            _objRecipient.AppendLine(string.Join(",", ((PhoneRecipientAuthentication)recipient.RecipientAuthentication).SenderProvidedNumbers.Select(number => JsonConvert.ToString(number))));
            _objRecipient.AppendLine("],");
            // Each flag is written as a quoted string from bool.ToString, so true becomes "True"
            // with a capital letter rather than a JSON boolean.
            _objRecipient.AppendLine($"\"recipMayProvideNumber\":\"{((PhoneRecipientAuthentication)recipient.RecipientAuthentication).RecipMayProvideNumber.ToString()}\",");
            _objRecipient.AppendLine($"\"validateRecipProvidedNumber\":\"{((PhoneRecipientAuthentication)recipient.RecipientAuthentication).ValidateRecipProvidedNumber.ToString()}\",");
            _objRecipient.AppendLine($"\"recordVoicePrint\":\"{((PhoneRecipientAuthentication)recipient.RecipientAuthentication).RecordVoicePrint.ToString()}\"");
            // The object closes with a trailing comma, so more properties must follow it in the
            // recipient JSON.
            _objRecipient.Append("},");
            return _objRecipient.ToString();
        }
    }

    public class SmsAuthTypeBuilder : AuthTypeBuilder, IIdentityCheckBuilder
    {
        public string Build(Recipient recipient)
        {
            base.Build(recipient);
            _objRecipient.AppendLine("\"smsAuthentication\":{");
            _objRecipient.AppendLine("\"senderProvidedNumbers\":[");
            // Each number is written as a quoted, escaped JSON string.
            _objRecipient.AppendLine(string.Join(",", ((SmsRecipientAuthentication)recipient.RecipientAuthentication).SenderProvidedNumbers.Select(number => JsonConvert.ToString(number))));
            _objRecipient.AppendLine("]");
            _objRecipient.Append("},");
            return _objRecipient.ToString();
        }
    }

    public class SocialAuthTypeBuilder : AuthTypeBuilder, IIdentityCheckBuilder
    {
        public string Build(Recipient recipient)
        {
            // Like IdCheckBuilderBuilder, this returns only what base.Build wrote.
            base.Build(recipient);
            return _objRecipient.ToString();
        }
    }
}
