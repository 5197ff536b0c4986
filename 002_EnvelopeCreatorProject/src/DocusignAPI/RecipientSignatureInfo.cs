/*
 * Holds a recipient's signature initials, name and font style. The strings start empty, and
 * FontStyle defaults to RageItalic, the first FontStyleCode member.
 */
using System.ComponentModel;

namespace EnvelopeCreatorProject.DocusignAPI
{
    public class RecipientSignatureInfo
    {
        [DefaultValue("")]
        public string SignatureInitials { get; set; }
        public FontStyleCode FontStyle { get; set; }
        [DefaultValue("")]
        public string SignatureName { get; set; }
        public RecipientSignatureInfo()
        {
            SignatureInitials = string.Empty;
            SignatureName = string.Empty;
        } 
    }
}
