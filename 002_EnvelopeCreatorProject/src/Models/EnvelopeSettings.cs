using System.Collections.Generic;
using System.Xml.Serialization;

namespace EnvelopeCreatorProject.Models
{
    /// <summary>
    /// This class holds information about the Envelope, for XML format it adds attributes that has presence in OAuth Format. 
    /// </summary>
    public class EnvelopeSettings
    {
        /// <summary>
        /// Only on Process: 
        /// This property indicate the ability for users to modify the documents, even if they also have the ability to sign or finish the envelope.
        /// If this is set to true the users are presented with a modify option in the interface.
        /// </summary>
        [XmlElement("AllowMarkup")]
        public bool AllowMarkup { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This property, when set to true, gives the user ability to assign an envelope to any user in he same account.
        /// </summary>
        [XmlElement("AllowReassign")]
        public bool AllowReassign { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This property causes recipients to be sent recipients that are not in a signing order of their own in this envelope, allowing them to forward the document 
        /// to other users for their signature. If this is set to true, then the captive recipient cannot make a correction to their information.
        /// </summary>
        [XmlElement("AllowRecipientRecursion")]
        public bool AllowRecipientRecursion { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This property is used when the email has been disabled and the customer uses the ProcessNoEmailSend method, 
        /// which will create the envelope return the assembled signing page to the customer.
        /// </summary>
        [XmlElement("Asynchronous")]
        public bool Asynchronous { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This property, if set to True and ‘Enable Wet Signing’ has also set to True, 
        /// triggers an email notification to recipients if they have ‘Wet Sign’ selected as their signing method. 
        /// The email notification contains off line signature instructions along with a link to the URL provided in 'WetReturnUrl'
        /// where they can upload the signed documents back into the envelope.
        /// </summary>
        [XmlElement("AuthoritativeCopy")]
        public bool AuthoritativeCopy { get; set; }

        /// <summary>
        /// Only on Process:
        /// This property controls whether or not the URL of the next tab that should be active is displayed to the signer when they sign a document. 
        /// </summary>
        [XmlElement("AutoNavigation")]
        public bool AutoNavigation { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This is the brand id associated with this envelope. If this is specified and the user has the rights (BrandLock) the user can not 
        /// select a different brand for the envelope.
        /// </summary>
        [XmlElement("BrandId", IsNullable = true)]
        public string BrandId { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This property prevents any changes in the user interface by the sender after the envelope has been sent. 
        /// </summary>
        [XmlElement("BrandLock")]
        public bool BrandLock { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This indicates whether or not the enevlope allows wet signatures. If this is set to true and a recipient has enales wet signing, the email notification 
        /// will contain instructions for the wet signature and a URL where they can upload the wet signed documents. 
        /// </summary>
        [XmlElement("EnableWetSign")]
        public bool EnableWetSign { get; set; }

        /// <summary>
        /// Only on Process: 
        /// If set to true, this prevents any changes in the tagging user interface by the sender after the envelope has been sent.
        /// </summary>
        [XmlElement("MessageLock")]
        public bool MessageLock { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This property, if set to true, prevents any changes in the recipients user interface, like recipients information, by the sender after the envelope has been sent.
        /// </summary>
        [XmlElement("RecipientsLock")]
        public bool RecipientsLock { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This is the Url where the recipient webform should be posted.
        /// </summary>
        [XmlElement("SigningLocation")]
        public SignLocation SigningLocation { get; set; }

        /// <summary>
        /// Only on Process: 
        /// This is the authoritative way to identify a transaction. It must be associated with the envelope and the envelope has to be associated with the transaction. 
        /// This allows the customer to create envelopes and envelope documents in a certain order and reference back to the envelope with the TransactionID.
        /// </summary>
        [XmlElement("TransactionId", IsNullable = true)]
        public string TransactionId { get; set; }

        /// <summary>
        /// Only on Process: 
        /// Options: True or False.
        /// If this property is set to true and if the envelope contains disclosure information, recipients must agree to it before accessing the documents.
        /// By default this property is set to false.
        /// </summary>
        [XmlElement("UseDisclosure")]
        public bool UseDisclosure { get; set; }

        /// <summary>
        /// Only on Process: 
        /// Options: True or False.
        /// </summary>
        [XmlElement("EnforceSignerVisibility")]
        public bool EnforceSignerVisibility { get; set; }

        /// <summary>
        /// Only on Process: 
        /// Deprecated, now sended on 'NotificationDefaults'
        /// Returns or sets a Notification options to control the Reminders and Expirations features. 
        /// </summary>
        public DocusignNotificationSettings Notification { get; set; }

        /// <summary>
        /// Only on Process: 
        /// Deprecated, now sended on 'EmailSettings'
        /// This property Returns or sets the location and name of the Docusign Account Logo, this image is saved on Docusign Account.        
        /// </summary>
        public DocusignEmailSettings EmailSettings { get; set; }

        /// <summary>
        /// Only on OAuth: 
        /// Set properties for creating a customized signing process, 
        /// list custom fields are primarily for ID numbers and text custom fields are primarily for storing brief descriptions. 
        /// </summary>
        public DocusignCustomFields CustomFields { get; set; }
    }


    /// <summary>
    /// OAuth: Set Notifications properties. 
    /// </summary>
    public class DocusignNotificationSettings
    {
        /// <summary>
        /// Sets if the features will use Account settings (true) or User settings (false).
        /// </summary>
        public bool UseAccountDefaults { get; set; } 

        /// <summary>
        /// Reminder Notification properties.
        /// </summary>
        public DocusignNotificationReminder Reminders { get; set; }

        /// <summary>
        /// Expire Notification properties. 
        /// </summary>
        public DocusignNotificationExpiration Expirations { get; set; }
    }

    /// <summary>
    /// OAuth: Set reminder notification properties. 
    /// </summary>
    public class DocusignNotificationReminder
    {
        /// <summary>
        /// Returns or sets status of Reminder Notification properties: true enable, false disable. 
        /// </summary>
        public bool ReminderEnabled { get; set; }

        /// <summary>
        /// Returns or sets the time (in days) to send an email 'Reminder' to the signer who has not signed yet. 
        /// </summary>
        public int ReminderDelay { get; set; }

        /// <summary>
        /// Returns or sets the times (in days) to send emails for every day after.
        /// </summary>
        public int ReminderFrequency { get; set; }
    }

    /// <summary>
    /// OAuth: Set expiration notitication properties. 
    /// </summary>
    public class DocusignNotificationExpiration
    {
        /// <summary>
        /// Returns or sets status of Expire Notification properties: true enable, false disable. 
        /// </summary>
        public bool ExpireEnabled { get; set; }
        
        /// <summary>
        /// Returns or sets the time (in days) to expire if the envelope is not signed. 
        /// </summary>
        public int ExpireAfter { get; set; }

        /// <summary>
        /// Returns or sets when (in days) to send a warned email if the envelope is not signed. 
        /// </summary>
        public int ExpireWarn { get; set; }
    }

    /// <summary>
    /// OAuth: Manager of Custom Fields.
    /// </summary>
    public class DocusignCustomFields
    {
        /// <summary>
        /// Returns or sets the list of list custom fields. 
        /// </summary>
        public List<DocusignListCustomField> ListCustomFields { get; set; }

        /// <summary>
        /// Returns or sets the list of Text Custom Fields. 
        /// </summary>
        public List<DocusignTextCustomField> TextCustomFields { get; set; }
    }
    /// <summary>
    /// OAuth: Controller for list fields.
    /// </summary>
    public class DocusignListCustomField
    {
        /// <summary>
        /// Returns or sets the name of the field. 
        /// </summary>
        public string Name {get; set; }

        /// <summary>
        /// Returns or sets if the field is required. 
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Returns or sets if the field is showed. 
        /// </summary>
        public bool Show { get; set; }

        /// <summary>
        /// Returns or sets the default value. 
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Returns or sets the list of items that appear as options for list fields.
        /// </summary>
        public List<string> ListItems { get; set; }
    }

    /// <summary>
    /// OAuth: Controller for text fields. 
    /// </summary>
    public class DocusignTextCustomField
    {
        /// <summary>
        /// Returns or sets the name of the field. 
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns or sets if the field is required. 
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// Returns or sets if the field is showed.
        /// </summary>
        public bool Show { get; set; }

        /// <summary>
        /// Returns or sets the default value. 
        /// </summary>
        public string Value { get; set; }
    }
    
    /// <summary>
    /// OAuth: Controller for Email settings.
    /// </summary>
    public class DocusignEmailSettings
    {
        /// <summary>
        /// Returns or sets email address override for reply emails. 
        /// </summary>
        public string ReplyEmailAddressOverride { get; set; }

        /// <summary>
        ///  Returns or sets name override for reply emails. 
        /// </summary>
        public string ReplyEmailNameOverride { get; set; }

        /// <summary>
        /// Returns or sets a list of emails to receive a blind carbon copy. 
        /// </summary>
        public List<string> BccEmailAddresses { get; set; }
    }
}
