using System;
using System.Xml.Serialization;

namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class will make easy the 'CreateEnvelope' method. It adds a Document to create an Envelope. 
    /// </summary>
    public class DocusignDocument
    {
        /// <summary>
        /// Options: 
        /// Process: Returns or sets a unique ID for the document.
        /// OAuth API: Sets a unique id for the document. 
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the file name.
        /// OAuth API: Sets file name for the document.  
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets the order in which the document should be presented to the recipient. 
        /// OAuth API: Sets the order in which the document should be presented to the recipient. 
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Options: 
        /// Process: Returns or sets a base64 encoded PDF document. 
        /// OAuth API: Sets a base64 encoded PDF document. 
        /// </summary>
        public Byte[] PDF { get; set; }
    }
}
