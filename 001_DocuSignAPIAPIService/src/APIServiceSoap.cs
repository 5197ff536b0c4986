namespace DocuSignAPI.APIService {
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.docusign.net/API/3.0", ConfigurationName="APIService.APIServiceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface APIServiceSoap {
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/CreateEnvelope", ReplyAction="*")]
        DocuSignAPI.APIService.EnvelopeStatus CreateEnvelope(DocuSignAPI.APIService.Envelope Envelope);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/CreateAndSendEnvelope", ReplyAction="*")]
        DocuSignAPI.APIService.EnvelopeStatus CreateAndSendEnvelope(DocuSignAPI.APIService.Envelope Envelope);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/SendEnvelope", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.EnvelopeStatus SendEnvelope(string EnvelopeId, string AccountId);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/CorrectAndResendEnvelope", ReplyAction="*")]
        DocuSignAPI.APIService.CorrectionStatus CorrectAndResendEnvelope(DocuSignAPI.APIService.Correction Correction);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestPDFNoWaterMark", ReplyAction="*")]
        DocuSignAPI.APIService.EnvelopePDF RequestPDFNoWaterMark(string EnvelopeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestPDF", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.EnvelopePDF RequestPDF(string EnvelopeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestPDFWithCert", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.EnvelopePDF RequestPDFWithCert(string EnvelopeID, bool AddWaterMark);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestCertificate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.DocumentPDFs RequestCertificate(string EnvelopeID);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestDocumentPDFs", ReplyAction="*")]
        DocuSignAPI.APIService.DocumentPDFs RequestDocumentPDFs(string EnvelopeID);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestDocumentPDFsEx", ReplyAction="*")]
        DocuSignAPI.APIService.DocumentPDFs RequestDocumentPDFsEx(string EnvelopeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestDocumentPDFsRecipientsView", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.DocumentPDFs RequestDocumentPDFsRecipientsView(string EnvelopeID, string RecipientName, string RecipientEmail);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestStatusEx", ReplyAction="*")]
        DocuSignAPI.APIService.EnvelopeStatus RequestStatusEx(string EnvelopeID);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestStatus", ReplyAction="*")]
        DocuSignAPI.APIService.EnvelopeStatus RequestStatus(string EnvelopeID);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestStatusCodes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.FilteredEnvelopeStatusChanges RequestStatusCodes(DocuSignAPI.APIService.EnvelopeStatusFilter EnvelopeStatusFilter);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestStatusChanges", ReplyAction="*")]
        DocuSignAPI.APIService.FilteredEnvelopeStatusChanges RequestStatusChanges(DocuSignAPI.APIService.EnvelopeStatusChangeFilter EnvelopeStatusChangeFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestStatusesEx", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.FilteredEnvelopeStatuses RequestStatusesEx(DocuSignAPI.APIService.EnvelopeStatusFilter EnvelopeStatusFilter);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestStatuses", ReplyAction="*")]
        DocuSignAPI.APIService.FilteredEnvelopeStatuses RequestStatuses(DocuSignAPI.APIService.EnvelopeStatusFilter EnvelopeStatusFilter);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetRecipientEsignList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.RecipientEsignList GetRecipientEsignList(string UserName, string SenderEmail, string SenderAccountId, string RecipientEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetRecipientList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.RecipientList GetRecipientList(string SenderAccountId, string RecipientEmail);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetRecipientAuthenticationStatusEx", ReplyAction="*")]
        DocuSignAPI.APIService.AuthenticationStatus GetRecipientAuthenticationStatusEx(DocuSignAPI.APIService.GetRecipientAuthenticationStatusExArg Arg);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/VoidEnvelope", ReplyAction="*")]
        DocuSignAPI.APIService.VoidEnvelopeStatus VoidEnvelope(string EnvelopeID, string Reason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/MoveEnvelopes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        bool MoveEnvelopes(DocuSignAPI.APIService.MoveEnvelopesArg Arg);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/DeleteEnvelopes", ReplyAction="*")]
        bool DeleteEnvelopes(DocuSignAPI.APIService.DeleteEnvelopesArg Arg);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestRecipientToken", ReplyAction="*")]
        string RequestRecipientToken(string EnvelopeID, string ClientUserID, string Username, string Email, DocuSignAPI.APIService.RequestRecipientTokenAuthenticationAssertion AuthenticationAssertion, DocuSignAPI.APIService.RequestRecipientTokenClientURLs ClientURLs);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestRecipientFaxToken", ReplyAction="*")]
        string RequestRecipientFaxToken(string EnvelopeID, string ClientUserID, string Username, string Email, DocuSignAPI.APIService.RequestRecipientTokenAuthenticationAssertion AuthenticationAssertion, DocuSignAPI.APIService.RequestRecipientTokenClientURLs ClientURLs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/TransferEnvelope", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.TransferEnvelopeStatus TransferEnvelope(string EnvelopeID, string AccountID, string UserID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetAccountMembershipFeaturesList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.AccountMembershipFeaturesList GetAccountMembershipFeaturesList(string AccountId);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetAccountSettingsList", ReplyAction="*")]
        DocuSignAPI.APIService.GetAccountSettingsListResponse GetAccountSettingsList(DocuSignAPI.APIService.GetAccountSettingsListRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/AcknowledgeAuthoritativeCopyExport", ReplyAction="*")]
        DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportResponse AcknowledgeAuthoritativeCopyExport(DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/ExportAuthoritativeCopy", ReplyAction="*")]
        DocuSignAPI.APIService.AuthoritativeCopyExportDocuments ExportAuthoritativeCopy(string EnvelopeId);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/EnvelopeAuditEvents", ReplyAction="*")]
        System.Xml.XmlNode EnvelopeAuditEvents(string EnvelopeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestEnvelopeHistoryToken", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string RequestEnvelopeHistoryToken(DocuSignAPI.APIService.RequestEnvelopeHistoryTokenArg Arg);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/CreateEnvelopeFromTemplates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.EnvelopeStatus CreateEnvelopeFromTemplates(DocuSignAPI.APIService.TemplateReference[] TemplateReferences, DocuSignAPI.APIService.Recipient[] Recipients, DocuSignAPI.APIService.EnvelopeInformation EnvelopeInformation, bool ActivateEnvelope);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/CreateEnvelopeFromTemplatesAndForms", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.EnvelopeStatus CreateEnvelopeFromTemplatesAndForms(DocuSignAPI.APIService.EnvelopeInformation EnvelopeInformation, DocuSignAPI.APIService.CompositeTemplate[] CompositeTemplates, bool ActivateEnvelope);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetStatusInDocuSignConnectFormat", ReplyAction="*")]
        DocuSignAPI.APIService.DocuSignEnvelopeInformation GetStatusInDocuSignConnectFormat(string EnvelopeID);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/PurgeDocuments", ReplyAction="*")]
        DocuSignAPI.APIService.PurgeDocumentStatus PurgeDocuments(string EnvelopeID);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/SaveTemplate", ReplyAction="*")]
        DocuSignAPI.APIService.SaveTemplateResult SaveTemplate(DocuSignAPI.APIService.EnvelopeTemplate EnvelopeTemplate);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/UploadTemplate", ReplyAction="*")]
        DocuSignAPI.APIService.SaveTemplateResult UploadTemplate(string TemplateXML, string AccountID, bool Shared);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestTemplates", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.RequestTemplatesResponse RequestTemplates(DocuSignAPI.APIService.RequestTemplatesRequest request);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestTemplate", ReplyAction="*")]
        DocuSignAPI.APIService.EnvelopeTemplate RequestTemplate(string TemplateID, bool IncludeDocumentBytes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestTemplateList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.EnvelopeTemplate[] RequestTemplateList(string[] TemplateIDs, bool IncludeDocumentBytes);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetAuthenticationToken", ReplyAction="*")]
        string GetAuthenticationToken(string GoToEnvelopeID);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetAddressBookItems", ReplyAction="*")]
        DocuSignAPI.APIService.AddressBookItem[] GetAddressBookItems(string AccountID);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/UpdateAddressBookItems", ReplyAction="*")]
        DocuSignAPI.APIService.UpdateAddressBookResult UpdateAddressBookItems(DocuSignAPI.APIService.AddressBookItem[] AddressBookItems, bool ReturnAddressBook);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RemoveAddressBookItems", ReplyAction="*")]
        DocuSignAPI.APIService.UpdateAddressBookResult RemoveAddressBookItems(DocuSignAPI.APIService.AddressBookRemoveItem[] AddressBookRemoveItems, bool ReturnAddressBook);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/SynchEnvelope", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        DocuSignAPI.APIService.SynchEnvelopeStatus SynchEnvelope(string TransactionID, string AccountID, bool Block);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestSenderToken", ReplyAction="*")]
        string RequestSenderToken(string EnvelopeID, string AccountID, string ReturnURL);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestCorrectToken", ReplyAction="*")]
        string RequestCorrectToken(string EnvelopeID, bool SuppressNavigation, string ReturnURL);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetFolderItems", ReplyAction="*")]
        DocuSignAPI.APIService.FolderResults GetFolderItems(DocuSignAPI.APIService.FolderFilter FolderFilter);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetFolderList", ReplyAction="*")]
        DocuSignAPI.APIService.AvailableFolders GetFolderList(DocuSignAPI.APIService.FoldersFilter FoldersFilter);

        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/RequestEnvelope", ReplyAction="*")]
        DocuSignAPI.APIService.Envelope RequestEnvelope(string EnvelopeID, bool IncludeDocumentBytes);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/GetConnectFailures", ReplyAction="*")]
        DocuSignAPI.APIService.ConnectFailure[] GetConnectFailures(DocuSignAPI.APIService.ConnectFailuresFilter ConnectFailuresFilter);
        
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.OperationContractAttribute(Action="http://www.docusign.net/API/3.0/PublishConnectFailures", ReplyAction="*")]
        DocuSignAPI.APIService.PublishConnectFailuresResult[] PublishConnectFailures(DocuSignAPI.APIService.PublishConnectFailuresFilter PublishConnectFailuresFilter);
    }
}
