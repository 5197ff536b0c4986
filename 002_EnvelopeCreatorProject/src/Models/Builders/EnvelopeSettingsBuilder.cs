/*
 * Appends the envelope-level settings as bare JSON name-value lines into a StringBuilder that an
 * outer builder assembles. It writes no braces of its own. Flags go through AppendFlag and nested
 * objects through AppendObject. Free-text ids are quoted and escaped by JsonConvert.ToString. The
 * text only becomes valid JSON once the caller closes it around these members.
 */
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace EnvelopeCreatorProject.Models.Builders
{
    /// <summary>
    /// Writes the envelope settings fields. Every line ends with a comma, because the documents
    /// part follows.
    /// </summary>
    internal class EnvelopeSettingsBuilder : IEnvelopeBuilder
    {
        private readonly EnvelopeSettings _settings;

        public EnvelopeSettingsBuilder(EnvelopeSettings settings)
        {
            // No null check is made here, so a null settings object only fails later, in BuildTo.
            _settings = settings;
        }

        public void BuildTo(StringBuilder strBuilder)
        {
            // Booleans are sent as quoted lowercase strings, e.g. "true".
            AppendFlag(strBuilder, "allowMarkup", _settings.AllowMarkup);
            AppendFlag(strBuilder, "allowReassign", _settings.AllowReassign);
            AppendFlag(strBuilder, "allowRecipientRecursion", _settings.AllowRecipientRecursion);
            AppendFlag(strBuilder, "asynchronous", _settings.Asynchronous);
            AppendFlag(strBuilder, "authoritativeCopy", _settings.AuthoritativeCopy);
            AppendFlag(strBuilder, "autoNavigation", _settings.AutoNavigation);
            // Brand and transaction ids are left out when empty.
            if (!string.IsNullOrEmpty(_settings.BrandId)) strBuilder.AppendLine($"\"brandId\":{JsonConvert.ToString(_settings.BrandId)},");
            AppendFlag(strBuilder, "brandLock", _settings.BrandLock);
            AppendFlag(strBuilder, "enableWetSign", _settings.EnableWetSign);
            AppendFlag(strBuilder, "messageLock", _settings.MessageLock);
            AppendFlag(strBuilder, "recipientsLock", _settings.RecipientsLock);
            // Any SigningLocation other than SignLocation.Online is written as "InPerson".
            strBuilder.AppendLine($"\"signingLocation\":\"{(_settings.SigningLocation == SignLocation.Online ? "Online" : "InPerson")}\",");
            // JsonConvert.ToString adds the surrounding quotes and escapes the content, e.g. the
            // id a"b becomes "a\"b".
            if (!string.IsNullOrEmpty(_settings.TransactionId)) strBuilder.AppendLine($"\"transactionId\":{JsonConvert.ToString(_settings.TransactionId)},");
            AppendFlag(strBuilder, "useDisclosure", _settings.UseDisclosure);
            AppendFlag(strBuilder, "enforceSignerVisibility", _settings.EnforceSignerVisibility);
            // Nested settings are written as camel-case JSON objects, and only when set.
            AppendObject(strBuilder, "notification", _settings.Notification);
            AppendObject(strBuilder, "emailSettings", _settings.EmailSettings);
            AppendObject(strBuilder, "customFields", _settings.CustomFields);
        }

        private static void AppendFlag(StringBuilder strBuilder, string name, bool value)
        {
            // bool.ToString gives "True" or "False", so ToLower yields e.g. "allowMarkup":"false",
            // with the value in quotes.
            strBuilder.AppendLine($"\"{name}\":\"{value.ToString().ToLower()}\",");
        }

        private static void AppendObject(StringBuilder strBuilder, string name, object value)
        {
            // A null object leaves its key out entirely, while an object with no set properties is
            // still written.
            if (value == null) return;
            // Camel casing turns a property such as ReminderDelay into reminderDelay. Null
            // properties are still written as null, since the settings keep Newtonsoft's default
            // null handling.
            string json = JsonConvert.SerializeObject(value,
                new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
            strBuilder.AppendLine($"\"{name}\":{json},");
        }
    }
}
