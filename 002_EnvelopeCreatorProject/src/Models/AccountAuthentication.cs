namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class will be populated for signing operations and landing page operations. 
    /// </summary>
    public class AccountAuthentication
    {
        /// <summary>
        /// Returns or sets the SenderToken obtained after the standard authentication process of an user. 
        /// </summary>
        public string SenderToken { get; set; }
        /// <summary>
        /// Returns or sets the Token obtained during the standard authentication process of an user. 
        /// </summary>
        public string AuthToken { get; set; }
        /// <summary>
        /// Sets or returns true if is a sendOnBehalfOf signature. 
        /// </summary>
        public bool SOBOFlag { get; set; }
        /// <summary>
        /// User chosen envelope location.
        /// </summary>
        public string EnvironmentURL;
    }
}
