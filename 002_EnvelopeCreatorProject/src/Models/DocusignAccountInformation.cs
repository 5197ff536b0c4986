using System.Collections.Generic;
using System.Xml.Serialization;

namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class will make easy the 'GetUserAccountInformation' method. It gathers all information about loggin accounts for a user. 
    /// </summary>
    [XmlRoot(ElementName = "ResponseContainer", Namespace = "http://www.docusign.com/Services/WebServiceSchema/20060404")]
    public class DocusignAccountInformation
    {
        /// <summary>
        /// Options: returns or sets the loggin accounts information.
        /// </summary>        
        [XmlArray("LoginAccounts"), XmlArrayItem("LoginAccount")]
        public List<DocusignAccounts> loginAccounts {get; set;}
    }
}
