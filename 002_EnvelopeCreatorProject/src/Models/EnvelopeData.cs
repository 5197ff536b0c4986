using System.Collections.Generic;
using EnvelopeCreatorProject.DocusignAPI;
using System.Xml.Serialization;
using EnvelopeCreatorProject.Models.Signers;

namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class holds the information needed to generate an envelope both in Process and OAuth formats. 
    /// </summary>
    public class EnvelopeData
    {
        /// <summary>
        /// Options: 
        /// Process: Returns or sets the subject of the email notification.
        /// OAuth API: Sets the subject of the email notification.        
        /// </summary>
        public string MailSubject { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the body of the email notification.
        /// OAuth API: Sets the body of the email notification.        
        ///  </summary>
        public string MailBody { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the container of Documents.
        /// OAuth API: Sets the container of Documents. 
        /// </summary>
        [XmlArray("Documents"), XmlArrayItem(typeof(DocusignDocument), ElementName = "Document")]
        public List<DocusignDocument> Documents { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the container of Recipients.
        /// OAuth API: Sets the container of Recipients. 
        /// </summary>
        [XmlArray("Recipients"), XmlArrayItem(typeof(Recipient), ElementName = "Recipient")]
        public List<Recipient> Recipients { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the container of Tabs.
        /// OAuth API: Sets the container of Tabs. 
        /// </summary>
        [XmlArray("Tabs"), XmlArrayItem(typeof(Tab), ElementName = "Tab")]
        public List<Tab> Tabs { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the container of 'Date Singed Fields'. 
        /// OAuth API: Sets the container of 'Date Singed Fields'. 
        /// </summary>
        [XmlArray("DateSignedFields"), XmlArrayItem(typeof(Tab), ElementName = "Tab")]
        public List<Tab> DateSignedFields { get; set; }

        /// <summary>
        /// Options: 
        /// 
        /// OAuth API: Sets the host signer that conduct an in person signing process.
        /// </summary>
        [XmlElement("Host")]
        public HostSigner Host { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets settings of the envelope. 
        /// OAuth API: Sets the settings of the envelope. 
        /// </summary>
        [XmlElement("EnvelopeSettings")]
        public EnvelopeSettings EnvelopeSettings { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns an object of type EnvelopeData. 
        /// OAuth API: Init the object. 
        /// </summary>
        public EnvelopeData()
        {
            // Every collection starts empty rather than null, so the builders can iterate them
            // without null checks.
            Documents = new List<DocusignDocument>();
            Recipients = new List<Recipient>();
            Tabs = new List<Tab>();
            DateSignedFields = new List<Tab>();
            // Host is an empty object, not null, so an in-person signer with no host name or email
            // still raises SignerHostNullException later.
            Host = new HostSigner();
            // Settings start at default values: all flags false and all strings and nested
            // settings null.
            EnvelopeSettings = new EnvelopeSettings();
        }
    }
}
