/*
 * Translates recipient send codes into the Type enum, with EmailToSign as the default.
 */
using System.Collections.Generic;

namespace GalveTix.SelfService.Recipients
{
    public class SendType
    {
        /// <summary>
        /// This field must stay above _sendTypes, because static fields initialize in textual order
        /// and a null key would make the dictionary initializer throw.
        /// </summary>
        internal static string SendCopyKey = "SC";

        private static readonly Dictionary<string, Type> _sendTypes = new Dictionary<string, Type>()
        {
            {"ETC", Type.EmailToSign},
            {SendCopyKey, Type.SendCopy},
            {"IPS", Type.InPersonSigners},
            {"Send Copy", Type.SendCopy},
            {"AG", Type.Agents},
            {"CD", Type.CertifiedDeliverY},
            {"ED", Type.Editors},
            {"INTER", Type.Intermediaries}
        };

        public enum Type
        {
            EmailToSign,
            SendCopy,
            InPersonSigners,
            Agents,
            CertifiedDeliverY,
            Editors,
            Intermediaries
        }

        /// <summary>
        /// Lookup is case-sensitive, so "sc" yields EmailToSign, while "SC" and "Send Copy" both
        /// yield SendCopy.
        /// </summary>
        public static Type GetSendType(string type)
        {
            return _sendTypes.ContainsKey(type) ? _sendTypes[type] : Type.EmailToSign;
        }
    }
}
