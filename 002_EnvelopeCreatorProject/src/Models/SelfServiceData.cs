namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class represent all information needed to perform self service operations. This class has presence in ASPX.CS and ASHX files. 
    /// </summary>
    public class SelfServiceData
    {
        /// <summary>
        /// Returns or sets an object of type EnvelopeData. 
        /// </summary>
        public EnvelopeData EnvelopeData { get; set; }

        /// <summary>
        /// Returns or sets an object of type AccountAuthentication. 
        /// </summary>
        public AccountAuthentication AccountAuthentication { get; set; }

    }
}
