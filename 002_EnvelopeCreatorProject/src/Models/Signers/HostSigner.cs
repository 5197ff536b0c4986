namespace EnvelopeCreatorProject.Models.Signers
{
    /// <summary>
    /// This class represent a Host in a InPersonSigning operation, only work with OAuth REST API. 
    /// </summary>
    public class HostSigner
    {
        /// <summary>
        /// Returns or sets the name of the Host. 
        /// </summary>
        public string HostName {get; set;}

        /// <summary>
        /// Returns or sets the email of the Host. 
        /// </summary>
        public string HostEmail { get; set; }
    }
}
