/*
 * Holds the base recipient authentication settings; the constructor sets the configuration name to
 * an empty string rather than leaving it null.
 */
using System.ComponentModel;

namespace EnvelopeCreatorProject.DocusignAPI.Authentication
{
    public class RecipientAuthentication
    {
        [DefaultValue("")]
        public string IDCheckConfigurationName { get; set; }
        public bool RequireIDLookup { get; set; }

        public RecipientAuthentication()
        {
            IDCheckConfigurationName = string.Empty;
        }
    }
}
