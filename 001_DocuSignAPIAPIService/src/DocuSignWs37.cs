namespace DocuSignAPI.APIService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.docusign.net/API/3.0")]
    public enum ConnectPublishStatus {
        Queued,
        Success,
        Fail,
    }

    [MessageContract(WrapperName="RequestTemplates", WrapperNamespace="http://www.docusign.net/API/3.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class RequestTemplatesRequest {
        
        [MessageBodyMember(Namespace="http://www.docusign.net/API/3.0", Order=0)]
        public string AccountID;
        
        [MessageBodyMember(Namespace="http://www.docusign.net/API/3.0", Order=1)]
        public bool IncludeAdvancedTemplates;
        
        public RequestTemplatesRequest() {
        }
        
        public RequestTemplatesRequest(string AccountID, bool IncludeAdvancedTemplates) {
            this.AccountID = AccountID;
            this.IncludeAdvancedTemplates = IncludeAdvancedTemplates;
        }
    }

    [MessageContract(WrapperName="RequestTemplatesResponse", WrapperNamespace="http://www.docusign.net/API/3.0", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class RequestTemplatesResponse {
        
        [XmlArrayItemAttribute(IsNullable=false)]
        [MessageBodyMember(Namespace="http://www.docusign.net/API/3.0", Order=0)]
        public EnvelopeTemplateDefinition[] RequestTemplatesResult;
        
        public RequestTemplatesResponse() {
        }
        
        public RequestTemplatesResponse(EnvelopeTemplateDefinition[] RequestTemplatesResult) {
            this.RequestTemplatesResult = RequestTemplatesResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class APIServiceSoapClient : System.ServiceModel.ClientBase<DocuSignAPI.APIService.APIServiceSoap>, DocuSignAPI.APIService.APIServiceSoap {

        public APIServiceSoapClient() {
        }
        
        public APIServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public APIServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public APIServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public APIServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public DocuSignAPI.APIService.EnvelopeStatus CreateEnvelope(DocuSignAPI.APIService.Envelope Envelope) {
            return base.Channel.CreateEnvelope(Envelope);
        }
        
        public DocuSignAPI.APIService.EnvelopeStatus CreateAndSendEnvelope(DocuSignAPI.APIService.Envelope Envelope) {
            return base.Channel.CreateAndSendEnvelope(Envelope);
        }

        public DocuSignAPI.APIService.EnvelopeStatus SendEnvelope(string EnvelopeId, string AccountId) {
            return base.Channel.SendEnvelope(EnvelopeId, AccountId);
        }
        
        public DocuSignAPI.APIService.CorrectionStatus CorrectAndResendEnvelope(DocuSignAPI.APIService.Correction Correction) {
            return base.Channel.CorrectAndResendEnvelope(Correction);
        }
        
        public DocuSignAPI.APIService.EnvelopePDF RequestPDFNoWaterMark(string EnvelopeID) {
            return base.Channel.RequestPDFNoWaterMark(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.EnvelopePDF RequestPDF(string EnvelopeID) {
            return base.Channel.RequestPDF(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.EnvelopePDF RequestPDFWithCert(string EnvelopeID, bool AddWaterMark) {
            return base.Channel.RequestPDFWithCert(EnvelopeID, AddWaterMark);
        }
        
        public DocuSignAPI.APIService.DocumentPDFs RequestCertificate(string EnvelopeID) {
            return base.Channel.RequestCertificate(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.DocumentPDFs RequestDocumentPDFs(string EnvelopeID) {
            return base.Channel.RequestDocumentPDFs(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.DocumentPDFs RequestDocumentPDFsEx(string EnvelopeID) {
            return base.Channel.RequestDocumentPDFsEx(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.DocumentPDFs RequestDocumentPDFsRecipientsView(string EnvelopeID, string RecipientName, string RecipientEmail) {
            return base.Channel.RequestDocumentPDFsRecipientsView(EnvelopeID, RecipientName, RecipientEmail);
        }
        
        public DocuSignAPI.APIService.EnvelopeStatus RequestStatusEx(string EnvelopeID) {
            return base.Channel.RequestStatusEx(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.EnvelopeStatus RequestStatus(string EnvelopeID) {
            return base.Channel.RequestStatus(EnvelopeID);
        }

        public DocuSignAPI.APIService.FilteredEnvelopeStatusChanges RequestStatusCodes(DocuSignAPI.APIService.EnvelopeStatusFilter EnvelopeStatusFilter) {
            return base.Channel.RequestStatusCodes(EnvelopeStatusFilter);
        }
        
        public DocuSignAPI.APIService.FilteredEnvelopeStatusChanges RequestStatusChanges(DocuSignAPI.APIService.EnvelopeStatusChangeFilter EnvelopeStatusChangeFilter) {
            return base.Channel.RequestStatusChanges(EnvelopeStatusChangeFilter);
        }
        
        public DocuSignAPI.APIService.FilteredEnvelopeStatuses RequestStatusesEx(DocuSignAPI.APIService.EnvelopeStatusFilter EnvelopeStatusFilter) {
            return base.Channel.RequestStatusesEx(EnvelopeStatusFilter);
        }
        
        public DocuSignAPI.APIService.FilteredEnvelopeStatuses RequestStatuses(DocuSignAPI.APIService.EnvelopeStatusFilter EnvelopeStatusFilter) {
            return base.Channel.RequestStatuses(EnvelopeStatusFilter);
        }
        
        public DocuSignAPI.APIService.RecipientEsignList GetRecipientEsignList(string UserName, string SenderEmail, string SenderAccountId, string RecipientEmail) {
            return base.Channel.GetRecipientEsignList(UserName, SenderEmail, SenderAccountId, RecipientEmail);
        }
        
        public DocuSignAPI.APIService.RecipientList GetRecipientList(string SenderAccountId, string RecipientEmail) {
            return base.Channel.GetRecipientList(SenderAccountId, RecipientEmail);
        }

        public DocuSignAPI.APIService.AuthenticationStatus GetRecipientAuthenticationStatusEx(DocuSignAPI.APIService.GetRecipientAuthenticationStatusExArg Arg) {
            return base.Channel.GetRecipientAuthenticationStatusEx(Arg);
        }
        
        public DocuSignAPI.APIService.VoidEnvelopeStatus VoidEnvelope(string EnvelopeID, string Reason) {
            return base.Channel.VoidEnvelope(EnvelopeID, Reason);
        }
        
        public bool MoveEnvelopes(DocuSignAPI.APIService.MoveEnvelopesArg Arg) {
            return base.Channel.MoveEnvelopes(Arg);
        }
        
        public bool DeleteEnvelopes(DocuSignAPI.APIService.DeleteEnvelopesArg Arg) {
            return base.Channel.DeleteEnvelopes(Arg);
        }
        
        public string RequestRecipientToken(string EnvelopeID, string ClientUserID, string Username, string Email, DocuSignAPI.APIService.RequestRecipientTokenAuthenticationAssertion AuthenticationAssertion, DocuSignAPI.APIService.RequestRecipientTokenClientURLs ClientURLs) {
            return base.Channel.RequestRecipientToken(EnvelopeID, ClientUserID, Username, Email, AuthenticationAssertion, ClientURLs);
        }
        
        public string RequestRecipientFaxToken(string EnvelopeID, string ClientUserID, string Username, string Email, DocuSignAPI.APIService.RequestRecipientTokenAuthenticationAssertion AuthenticationAssertion, DocuSignAPI.APIService.RequestRecipientTokenClientURLs ClientURLs) {
            return base.Channel.RequestRecipientFaxToken(EnvelopeID, ClientUserID, Username, Email, AuthenticationAssertion, ClientURLs);
        }
        
        public DocuSignAPI.APIService.TransferEnvelopeStatus TransferEnvelope(string EnvelopeID, string AccountID, string UserID) {
            return base.Channel.TransferEnvelope(EnvelopeID, AccountID, UserID);
        }

        public DocuSignAPI.APIService.AccountMembershipFeaturesList GetAccountMembershipFeaturesList(string AccountId) {
            return base.Channel.GetAccountMembershipFeaturesList(AccountId);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DocuSignAPI.APIService.GetAccountSettingsListResponse DocuSignAPI.APIService.APIServiceSoap.GetAccountSettingsList(DocuSignAPI.APIService.GetAccountSettingsListRequest request) {
            return base.Channel.GetAccountSettingsList(request);
        }
        
        public DocuSignAPI.APIService.AccountSetting[] GetAccountSettingsList(string AccountId) {
            DocuSignAPI.APIService.GetAccountSettingsListRequest inValue = new DocuSignAPI.APIService.GetAccountSettingsListRequest();
            inValue.AccountId = AccountId;
            DocuSignAPI.APIService.GetAccountSettingsListResponse retVal = ((DocuSignAPI.APIService.APIServiceSoap)(this)).GetAccountSettingsList(inValue);
            return retVal.GetAccountSettingsListResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportResponse DocuSignAPI.APIService.APIServiceSoap.AcknowledgeAuthoritativeCopyExport(DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportRequest request) {
            return base.Channel.AcknowledgeAuthoritativeCopyExport(request);
        }
        
        public DocuSignAPI.APIService.AuthoritativeCopyExportStatus AcknowledgeAuthoritativeCopyExport(string EnvelopeId, string TransactionId, byte[] checkSumHash) {
            DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportRequest inValue = new DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportRequest();
            inValue.EnvelopeId = EnvelopeId;
            inValue.TransactionId = TransactionId;
            inValue.checkSumHash = checkSumHash;
            DocuSignAPI.APIService.AcknowledgeAuthoritativeCopyExportResponse retVal = ((DocuSignAPI.APIService.APIServiceSoap)(this)).AcknowledgeAuthoritativeCopyExport(inValue);
            return retVal.AcknowledgeAuthoritativeCopyExportResult;
        }
        
        public DocuSignAPI.APIService.AuthoritativeCopyExportDocuments ExportAuthoritativeCopy(string EnvelopeId) {
            return base.Channel.ExportAuthoritativeCopy(EnvelopeId);
        }
        
        public System.Xml.XmlNode EnvelopeAuditEvents(string EnvelopeId) {
            return base.Channel.EnvelopeAuditEvents(EnvelopeId);
        }
        
        public string RequestEnvelopeHistoryToken(DocuSignAPI.APIService.RequestEnvelopeHistoryTokenArg Arg) {
            return base.Channel.RequestEnvelopeHistoryToken(Arg);
        }

        public bool Ping() {
            return base.Channel.Ping();
        }
        
        public DocuSignAPI.APIService.EnvelopeStatus CreateEnvelopeFromTemplates(DocuSignAPI.APIService.TemplateReference[] TemplateReferences, DocuSignAPI.APIService.Recipient[] Recipients, DocuSignAPI.APIService.EnvelopeInformation EnvelopeInformation, bool ActivateEnvelope) {
            return base.Channel.CreateEnvelopeFromTemplates(TemplateReferences, Recipients, EnvelopeInformation, ActivateEnvelope);
        }
        
        public DocuSignAPI.APIService.EnvelopeStatus CreateEnvelopeFromTemplatesAndForms(DocuSignAPI.APIService.EnvelopeInformation EnvelopeInformation, DocuSignAPI.APIService.CompositeTemplate[] CompositeTemplates, bool ActivateEnvelope) {
            return base.Channel.CreateEnvelopeFromTemplatesAndForms(EnvelopeInformation, CompositeTemplates, ActivateEnvelope);
        }

        public DocuSignAPI.APIService.DocuSignEnvelopeInformation GetStatusInDocuSignConnectFormat(string EnvelopeID) {
            return base.Channel.GetStatusInDocuSignConnectFormat(EnvelopeID);
        }
        
        public DocuSignAPI.APIService.PurgeDocumentStatus PurgeDocuments(string EnvelopeID) {
            return base.Channel.PurgeDocuments(EnvelopeID);
        }

        public DocuSignAPI.APIService.SaveTemplateResult SaveTemplate(DocuSignAPI.APIService.EnvelopeTemplate EnvelopeTemplate) {
            return base.Channel.SaveTemplate(EnvelopeTemplate);
        }
        
        public DocuSignAPI.APIService.SaveTemplateResult UploadTemplate(string TemplateXML, string AccountID, bool Shared) {
            return base.Channel.UploadTemplate(TemplateXML, AccountID, Shared);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DocuSignAPI.APIService.RequestTemplatesResponse DocuSignAPI.APIService.APIServiceSoap.RequestTemplates(DocuSignAPI.APIService.RequestTemplatesRequest request) {
            return base.Channel.RequestTemplates(request);
        }
        
        public DocuSignAPI.APIService.EnvelopeTemplateDefinition[] RequestTemplates(string AccountID, bool IncludeAdvancedTemplates) {
            DocuSignAPI.APIService.RequestTemplatesRequest inValue = new DocuSignAPI.APIService.RequestTemplatesRequest();
            inValue.AccountID = AccountID;
            inValue.IncludeAdvancedTemplates = IncludeAdvancedTemplates;
            DocuSignAPI.APIService.RequestTemplatesResponse retVal = ((DocuSignAPI.APIService.APIServiceSoap)(this)).RequestTemplates(inValue);
            return retVal.RequestTemplatesResult;
        }
        
        public DocuSignAPI.APIService.EnvelopeTemplate RequestTemplate(string TemplateID, bool IncludeDocumentBytes) {
            return base.Channel.RequestTemplate(TemplateID, IncludeDocumentBytes);
        }
        
        public DocuSignAPI.APIService.EnvelopeTemplate[] RequestTemplateList(string[] TemplateIDs, bool IncludeDocumentBytes) {
            return base.Channel.RequestTemplateList(TemplateIDs, IncludeDocumentBytes);
        }

        public string GetAuthenticationToken(string GoToEnvelopeID) {
            return base.Channel.GetAuthenticationToken(GoToEnvelopeID);
        }
        
        public DocuSignAPI.APIService.AddressBookItem[] GetAddressBookItems(string AccountID) {
            return base.Channel.GetAddressBookItems(AccountID);
        }
        
        public DocuSignAPI.APIService.UpdateAddressBookResult UpdateAddressBookItems(DocuSignAPI.APIService.AddressBookItem[] AddressBookItems, bool ReturnAddressBook) {
            return base.Channel.UpdateAddressBookItems(AddressBookItems, ReturnAddressBook);
        }
        
        public DocuSignAPI.APIService.UpdateAddressBookResult RemoveAddressBookItems(DocuSignAPI.APIService.AddressBookRemoveItem[] AddressBookRemoveItems, bool ReturnAddressBook) {
            return base.Channel.RemoveAddressBookItems(AddressBookRemoveItems, ReturnAddressBook);
        }
        
        public DocuSignAPI.APIService.SynchEnvelopeStatus SynchEnvelope(string TransactionID, string AccountID, bool Block) {
            return base.Channel.SynchEnvelope(TransactionID, AccountID, Block);
        }
        
        public string RequestSenderToken(string EnvelopeID, string AccountID, string ReturnURL) {
            return base.Channel.RequestSenderToken(EnvelopeID, AccountID, ReturnURL);
        }

        public string RequestCorrectToken(string EnvelopeID, bool SuppressNavigation, string ReturnURL) {
            return base.Channel.RequestCorrectToken(EnvelopeID, SuppressNavigation, ReturnURL);
        }

        public DocuSignAPI.APIService.FolderResults GetFolderItems(DocuSignAPI.APIService.FolderFilter FolderFilter) {
            return base.Channel.GetFolderItems(FolderFilter);
        }
        
        public DocuSignAPI.APIService.AvailableFolders GetFolderList(DocuSignAPI.APIService.FoldersFilter FoldersFilter) {
            return base.Channel.GetFolderList(FoldersFilter);
        }

        public DocuSignAPI.APIService.Envelope RequestEnvelope(string EnvelopeID, bool IncludeDocumentBytes) {
            return base.Channel.RequestEnvelope(EnvelopeID, IncludeDocumentBytes);
        }
        
        public DocuSignAPI.APIService.ConnectFailure[] GetConnectFailures(DocuSignAPI.APIService.ConnectFailuresFilter ConnectFailuresFilter) {
            return base.Channel.GetConnectFailures(ConnectFailuresFilter);
        }
        
        public DocuSignAPI.APIService.PublishConnectFailuresResult[] PublishConnectFailures(DocuSignAPI.APIService.PublishConnectFailuresFilter PublishConnectFailuresFilter) {
            return base.Channel.PublishConnectFailures(PublishConnectFailuresFilter);
        }
    }
}
