using System.Xml.Serialization;


namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class will make easy the 'GetUserAccountInformation' method. It gathers all information about loggin accounts for a user. 
    /// </summary>
    [XmlRootAttribute("LoginAccount")]
    public class DocusignAccounts
    {
        /// <summary>
        /// Options: 
        /// Process:Returns or sets the name of the account.
        /// OAuth API: Returns the account name. 
        /// </summary>
        [XmlElement("AccountName")]
        public string name { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the id of the account.
        /// OAuth API: Returns the account id. 
        /// </summary>
        [XmlElement("AccountId")]
        public string accountId { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets an URL that uniquely identifies an user in their respective Docusign server.
        /// OAuth API: Returns an URL that uniquely identifies an user in their respective Docusign server. 
        /// </summary>
        [XmlElement("BaseUrl")]
        public string baseUrl { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets if the account is the default for the user.
        /// OAuth API: This property is not supported. 
        /// </summary>
        [XmlElement("IsDefault")]
        public string isDefault { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the Login User Name.
        /// OAuth API: This property is not supported. 
        /// </summary>
        [XmlElement("UserName")]
        public string userName { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the login user id.
        /// OAuth API: This property is not supported.
        /// </summary>
        [XmlElement("UserId")]
        public string userId { get; set; }

        /// <summary>
        /// Options:
        /// Process: Returns or sets the email of the login user.
        /// OAuth API: This property is not supported. 
        /// </summary>
        [XmlElement("Email")]
        public string email { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the site description.
        /// OAuth API: This property is not supported. 
        /// </summary>
        [XmlElement("SiteDescription")]
        public string siteDescription { get; set; }
    }
}
