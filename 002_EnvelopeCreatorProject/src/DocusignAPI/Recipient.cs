/*
 * Models one envelope recipient: identity strings, routing order, role, access code,
 * authentication, signature settings and a recipient type object. The constructor sets every
 * string to empty and creates default authentication and signature objects.
 * EnvelopeRecipientBuilder calls the internal GetType to choose the JSON builder for each
 * recipient.
 */
using System.ComponentModel;
using EnvelopeCreatorProject.DocusignAPI.RecipientType;
using EnvelopeCreatorProject.Exceptions;
using Newtonsoft.Json;

namespace EnvelopeCreatorProject.DocusignAPI
{
    public class Recipient
    {
        
        [DefaultValue("")]
        public string ID { get; set; }
        [DefaultValue("")]
        public string UserName { get; set; }
        [DefaultValue("")]
        public string Email { get; set; }
        public int RoutingOrder { get; set; }
        [DefaultValue("")]
        public string RoleName { get; set; }
        /// <summary>
        /// Newtonsoft serialization skips this property; SendType carries the type as a string
        /// instead.
        /// </summary>
        [JsonIgnore]
        public BaseRecipientType RecipientType { get; set; }

        
        private string _sendType;
        public string SendType
        {
            get
            {
                // Calls BaseRecipientType.GetType, so a Signer object gives "Signer" and wins over
                // any stored value; a null type makes the whole chain null.
                var ret = RecipientType?.GetType().ToString();
                if (!string.IsNullOrEmpty(ret))
                    return ret;
                
                if (!string.IsNullOrEmpty(_sendType))
                    return _sendType;

                // A stored empty string also ends up here, so SendType returns null rather than an
                // empty string.
                return null;
            }
            set { _sendType = value; }
        }

        [DefaultValue("")]
        public string AccessCode { get; set; }
        public DocusignAPI.Authentication.RecipientAuthentication RecipientAuthentication { get; set; }

        public RecipientSignatureInfo SignatureInfo { get; set; }

        public bool InheritEmailNotificationConfiguration { get; set; }

        public Recipient()
        {
            Email = string.Empty;
            UserName = string.Empty;
            ID = string.Empty;
            SignatureInfo = new RecipientSignatureInfo();
            AccessCode = string.Empty;
            RoleName = string.Empty;
            RecipientAuthentication = new DocusignAPI.Authentication.RecipientAuthentication();
        }

        internal RecipientTypeCode GetType()
        {
            if(RecipientType == null)
                throw new RecipientTypeNullException(this);

            return RecipientType.GetType();
        }
    }
}
