#pragma warning disable 1591

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string About_Close {
            get {
                return ResourceManager.GetString("About_Close", resourceCulture);
            }
        }
        
        public static string About_TextBlock_LicenseNoticeLink {
            get {
                return ResourceManager.GetString("About_TextBlock_LicenseNoticeLink", resourceCulture);
            }
        }
        
        public static string About_TextBlock_LicensePara1 {
            get {
                return ResourceManager.GetString("About_TextBlock_LicensePara1", resourceCulture);
            }
        }
        
        public static string About_Title {
            get {
                return ResourceManager.GetString("About_Title", resourceCulture);
            }
        }
        
        public static string About_Version {
            get {
                return ResourceManager.GetString("About_Version", resourceCulture);
            }
        }
        
        public static string ACTIVATE_LICENSES {
            get {
                return ResourceManager.GetString("ACTIVATE_LICENSES", resourceCulture);
            }
        }
        
        public static string ActivateLicenseActivationinformation {
            get {
                return ResourceManager.GetString("ActivateLicenseActivationinformation", resourceCulture);
            }
        }
        
        public static string ActivateLicenseApplicationTitleTelexActivation {
            get {
                return ResourceManager.GetString("ActivateLicenseApplicationTitleTelexActivation", resourceCulture);
            }
        }
        
        public static string ActivateLicenseCustomerinformation {
            get {
                return ResourceManager.GetString("ActivateLicenseCustomerinformation", resourceCulture);
            }
        }
        
        public static string ActivateOffline {
            get {
                return ResourceManager.GetString("ActivateOffline", resourceCulture);
            }
        }
        
        public static string ActivateOnline {
            get {
                return ResourceManager.GetString("ActivateOnline", resourceCulture);
            }
        }
        
        public static string ActivationIdAlreadyDeployed {
            get {
                return ResourceManager.GetString("ActivationIdAlreadyDeployed", resourceCulture);
            }
        }
        
        public static string ActivationIdEmpty {
            get {
                return ResourceManager.GetString("ActivationIdEmpty", resourceCulture);
            }
        }
        
        public static string ActivationIdExpired {
            get {
                return ResourceManager.GetString("ActivationIdExpired", resourceCulture);
            }
        }
        
        public static string ActivationIdInvalid {
            get {
                return ResourceManager.GetString("ActivationIdInvalid", resourceCulture);
            }
        }
        
        public static string ActivationIdNotDeployed {
            get {
                return ResourceManager.GetString("ActivationIdNotDeployed", resourceCulture);
            }
        }
        
        public static string ActivationSuccessful {
            get {
                return ResourceManager.GetString("ActivationSuccessful", resourceCulture);
            }
        }
        
        public static string AddLicenseWindow {
            get {
                return ResourceManager.GetString("AddLicenseWindow", resourceCulture);
            }
        }
        
        public static string AllFulfillmentCaption {
            get {
                return ResourceManager.GetString("AllFulfillmentCaption", resourceCulture);
            }
        }
        
        public static string AlreadyRunning {
            get {
                return ResourceManager.GetString("AlreadyRunning", resourceCulture);
            }
        }
        
        public static string BadRequestError {
            get {
                return ResourceManager.GetString("BadRequestError", resourceCulture);
            }
        }
        
        public static string btnAbout {
            get {
                return ResourceManager.GetString("btnAbout", resourceCulture);
            }
        }
        
        public static string btnActivateonline {
            get {
                return ResourceManager.GetString("btnActivateonline", resourceCulture);
            }
        }
        
        public static string btnAddActivationId {
            get {
                return ResourceManager.GetString("btnAddActivationId", resourceCulture);
            }
        }
        
        public static string btnAddLicense {
            get {
                return ResourceManager.GetString("btnAddLicense", resourceCulture);
            }
        }
        
        public static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        
        public static string btnCreateRequest {
            get {
                return ResourceManager.GetString("btnCreateRequest", resourceCulture);
            }
        }
        
        public static string btnLoadfromfile {
            get {
                return ResourceManager.GetString("btnLoadfromfile", resourceCulture);
            }
        }
        
        public static string btnOk {
            get {
                return ResourceManager.GetString("btnOk", resourceCulture);
            }
        }
        
        public static string btnProcessResponseMessage {
            get {
                return ResourceManager.GetString("btnProcessResponseMessage", resourceCulture);
            }
        }
        
        public static string btnRemoveActivationId {
            get {
                return ResourceManager.GetString("btnRemoveActivationId", resourceCulture);
            }
        }
        
        public static string btnRepair {
            get {
                return ResourceManager.GetString("btnRepair", resourceCulture);
            }
        }
        
        public static string btnReturnAllFulfillments {
            get {
                return ResourceManager.GetString("btnReturnAllFulfillments", resourceCulture);
            }
        }
        
        public static string btnTextReturnFulfillments {
            get {
                return ResourceManager.GetString("btnTextReturnFulfillments", resourceCulture);
            }
        }
        
        public static string CONNECTING_TO {
            get {
                return ResourceManager.GetString("CONNECTING_TO", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        public static string CopyAll {
            get {
                return ResourceManager.GetString("CopyAll", resourceCulture);
            }
        }
        
        public static string CopyToClipboard {
            get {
                return ResourceManager.GetString("CopyToClipboard", resourceCulture);
            }
        }
        
        public static string Description_DCNM1SMA {
            get {
                return ResourceManager.GetString("Description_DCNM1SMA", resourceCulture);
            }
        }
        
        public static string Description_DCNM2SMA {
            get {
                return ResourceManager.GetString("Description_DCNM2SMA", resourceCulture);
            }
        }
        
        public static string Description_DCNM5SMA {
            get {
                return ResourceManager.GetString("Description_DCNM5SMA", resourceCulture);
            }
        }
        
        public static string Description_DCNMCRN {
            get {
                return ResourceManager.GetString("Description_DCNMCRN", resourceCulture);
            }
        }
        
        public static string Description_DCNMDEMO {
            get {
                return ResourceManager.GetString("Description_DCNMDEMO", resourceCulture);
            }
        }
        
        public static string Description_DCNMLCC {
            get {
                return ResourceManager.GetString("Description_DCNMLCC", resourceCulture);
            }
        }
        
        public static string Description_DCNMLIPM {
            get {
                return ResourceManager.GetString("Description_DCNMLIPM", resourceCulture);
            }
        }
        
        public static string Description_DCNMLMPM {
            get {
                return ResourceManager.GetString("Description_DCNMLMPM", resourceCulture);
            }
        }
        
        public static string Description_DCNMLMS {
            get {
                return ResourceManager.GetString("Description_DCNMLMS", resourceCulture);
            }
        }
        
        public static string Description_DCNMLPD {
            get {
                return ResourceManager.GetString("Description_DCNMLPD", resourceCulture);
            }
        }
        
        public static string Description_DCNMLSDU {
            get {
                return ResourceManager.GetString("Description_DCNMLSDU", resourceCulture);
            }
        }
        
        public static string Description_DCNMLSID {
            get {
                return ResourceManager.GetString("Description_DCNMLSID", resourceCulture);
            }
        }
        
        public static string Description_DCNMLSSL {
            get {
                return ResourceManager.GetString("Description_DCNMLSSL", resourceCulture);
            }
        }
        
        public static string Description_DCNMLSVT {
            get {
                return ResourceManager.GetString("Description_DCNMLSVT", resourceCulture);
            }
        }
        
        public static string Description_DCNMLSYS {
            get {
                return ResourceManager.GetString("Description_DCNMLSYS", resourceCulture);
            }
        }
        
        public static string Description_DCNMLVPM {
            get {
                return ResourceManager.GetString("Description_DCNMLVPM", resourceCulture);
            }
        }
        
        public static string Description_DCNMLWA {
            get {
                return ResourceManager.GetString("Description_DCNMLWA", resourceCulture);
            }
        }
        
        public static string Description_DCNMRENTAL {
            get {
                return ResourceManager.GetString("Description_DCNMRENTAL", resourceCulture);
            }
        }
        
        public static string Description_DCNMXSMA {
            get {
                return ResourceManager.GetString("Description_DCNMXSMA", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTAPI {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTAPI", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTDAIS {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTDAIS", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTDEALER {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTDEALER", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTLINES {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTLINES", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTNEXEDGE {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTNEXEDGE", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTP25CSSI {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTP25CSSI", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTP25DFSI {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTP25DFSI", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTP25ENCRYPTION {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTP25ENCRYPTION", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTPLCP {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTPLCP", resourceCulture);
            }
        }
        
        public static string Description_TRDCSOFTSIP {
            get {
                return ResourceManager.GetString("Description_TRDCSOFTSIP", resourceCulture);
            }
        }
        
        public static string DialogDefaultExtension {
            get {
                return ResourceManager.GetString("DialogDefaultExtension", resourceCulture);
            }
        }
        
        public static string DialogDefaultFileName {
            get {
                return ResourceManager.GetString("DialogDefaultFileName", resourceCulture);
            }
        }
        
        public static string DialogDefaultFilter {
            get {
                return ResourceManager.GetString("DialogDefaultFilter", resourceCulture);
            }
        }
        
        public static string DOMAIN_NAME {
            get {
                return ResourceManager.GetString("DOMAIN_NAME", resourceCulture);
            }
        }
        
        public static string EmailEmpty {
            get {
                return ResourceManager.GetString("EmailEmpty", resourceCulture);
            }
        }
        
        public static string EmailInvalid {
            get {
                return ResourceManager.GetString("EmailInvalid", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Error_Fetching_Licenses {
            get {
                return ResourceManager.GetString("Error_Fetching_Licenses", resourceCulture);
            }
        }
        
        public static string ErrorActivaationId {
            get {
                return ResourceManager.GetString("ErrorActivaationId", resourceCulture);
            }
        }
        
        public static string ErrorActivationAddress {
            get {
                return ResourceManager.GetString("ErrorActivationAddress", resourceCulture);
            }
        }
        
        public static string ErrorActivationCity {
            get {
                return ResourceManager.GetString("ErrorActivationCity", resourceCulture);
            }
        }
        
        public static string ErrorActivationCountry {
            get {
                return ResourceManager.GetString("ErrorActivationCountry", resourceCulture);
            }
        }
        
        public static string ErrorActivationCustomer {
            get {
                return ResourceManager.GetString("ErrorActivationCustomer", resourceCulture);
            }
        }
        
        public static string ErrorActivationEmail {
            get {
                return ResourceManager.GetString("ErrorActivationEmail", resourceCulture);
            }
        }
        
        public static string ErrorActivationLocation {
            get {
                return ResourceManager.GetString("ErrorActivationLocation", resourceCulture);
            }
        }
        
        public static string FieldRequired {
            get {
                return ResourceManager.GetString("FieldRequired", resourceCulture);
            }
        }
        
        public static string FnoErrorUnknown {
            get {
                return ResourceManager.GetString("FnoErrorUnknown", resourceCulture);
            }
        }
        
        public static string ForbiddenError {
            get {
                return ResourceManager.GetString("ForbiddenError", resourceCulture);
            }
        }
        
        public static string FulfillmentCanNotBeRepaired {
            get {
                return ResourceManager.GetString("FulfillmentCanNotBeRepaired", resourceCulture);
            }
        }
        
        public static string FulfillmentDoesNotBelongToSystem {
            get {
                return ResourceManager.GetString("FulfillmentDoesNotBelongToSystem", resourceCulture);
            }
        }
        
        public static string GatewayTimeoutError {
            get {
                return ResourceManager.GetString("GatewayTimeoutError", resourceCulture);
            }
        }
        
        public static string InactiveFulfillment {
            get {
                return ResourceManager.GetString("InactiveFulfillment", resourceCulture);
            }
        }
        
        public static string IncorrectProtocolVersion {
            get {
                return ResourceManager.GetString("IncorrectProtocolVersion", resourceCulture);
            }
        }
        
        public static string InternalServerError {
            get {
                return ResourceManager.GetString("InternalServerError", resourceCulture);
            }
        }
        
        public static string lblActivationID {
            get {
                return ResourceManager.GetString("lblActivationID", resourceCulture);
            }
        }
        
        public static string lblActivationIDlist {
            get {
                return ResourceManager.GetString("lblActivationIDlist", resourceCulture);
            }
        }
        
        public static string lblAddress {
            get {
                return ResourceManager.GetString("lblAddress", resourceCulture);
            }
        }
        
        public static string lblCity {
            get {
                return ResourceManager.GetString("lblCity", resourceCulture);
            }
        }
        
        public static string lblCountry {
            get {
                return ResourceManager.GetString("lblCountry", resourceCulture);
            }
        }
        
        public static string lblCustomername {
            get {
                return ResourceManager.GetString("lblCustomername", resourceCulture);
            }
        }
        
        public static string lblDataGridColumnActivatedDate {
            get {
                return ResourceManager.GetString("lblDataGridColumnActivatedDate", resourceCulture);
            }
        }
        
        public static string lblDataGridColumnDescription {
            get {
                return ResourceManager.GetString("lblDataGridColumnDescription", resourceCulture);
            }
        }
        
        public static string lblDataGridColumnExpires {
            get {
                return ResourceManager.GetString("lblDataGridColumnExpires", resourceCulture);
            }
        }
        
        public static string lblDataGridColumnOrderNumber {
            get {
                return ResourceManager.GetString("lblDataGridColumnOrderNumber", resourceCulture);
            }
        }
        
        public static string lblDataGridColumnQuantity {
            get {
                return ResourceManager.GetString("lblDataGridColumnQuantity", resourceCulture);
            }
        }
        
        public static string lblEmail {
            get {
                return ResourceManager.GetString("lblEmail", resourceCulture);
            }
        }
        
        public static string lblFulfillments {
            get {
                return ResourceManager.GetString("lblFulfillments", resourceCulture);
            }
        }
        
        public static string lblLicenseCount {
            get {
                return ResourceManager.GetString("lblLicenseCount", resourceCulture);
            }
        }
        
        public static string lblReturnFulfillmentIDlist {
            get {
                return ResourceManager.GetString("lblReturnFulfillmentIDlist", resourceCulture);
            }
        }
        
        public static string lblSitename {
            get {
                return ResourceManager.GetString("lblSitename", resourceCulture);
            }
        }
        
        public static string lblSmaHeader {
            get {
                return ResourceManager.GetString("lblSmaHeader", resourceCulture);
            }
        }
        
        public static string LicenseAccessError {
            get {
                return ResourceManager.GetString("LicenseAccessError", resourceCulture);
            }
        }
        
        public static string LicenseViewModel_ActivateOffline_offlineRequestXmlFileName_cannot_be_null_or_empty {
            get {
                return ResourceManager.GetString("LicenseViewModel_ActivateOffline_offlineRequestXmlFileName_cannot_be_null_o" +
                        "r_empty", resourceCulture);
            }
        }
        
        public static string LicenseViewModel_ProcessResponse_responseXmlFileName_cannot_be_null_or_empty {
            get {
                return ResourceManager.GetString("LicenseViewModel_ProcessResponse_responseXmlFileName_cannot_be_null_or_empt" +
                        "y", resourceCulture);
            }
        }
        
        public static string LicenseViewModel_RepairAll_filePathRequestXml_cannot_be_null_or_empty {
            get {
                return ResourceManager.GetString("LicenseViewModel_RepairAll_filePathRequestXml_cannot_be_null_or_empty", resourceCulture);
            }
        }
        
        public static string NoPrivilegeToRepairLicense {
            get {
                return ResourceManager.GetString("NoPrivilegeToRepairLicense", resourceCulture);
            }
        }
        
        public static string NoPrivilegeToReturnLicense {
            get {
                return ResourceManager.GetString("NoPrivilegeToReturnLicense", resourceCulture);
            }
        }
        
        public static string NotFoundError {
            get {
                return ResourceManager.GetString("NotFoundError", resourceCulture);
            }
        }
        
        public static string OFFLINE_ACTIVATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("OFFLINE_ACTIVATION_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string OFFLINE_REPAIR_DESCRIPTION {
            get {
                return ResourceManager.GetString("OFFLINE_REPAIR_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string OFFLINE_RETURN_DESCRIPTION {
            get {
                return ResourceManager.GetString("OFFLINE_RETURN_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string OfflineResponseClose {
            get {
                return ResourceManager.GetString("OfflineResponseClose", resourceCulture);
            }
        }
        
        public static string OfflineResponseProcessresponsemessage {
            get {
                return ResourceManager.GetString("OfflineResponseProcessresponsemessage", resourceCulture);
            }
        }
        
        public static string OfflineResponseResponsefile {
            get {
                return ResourceManager.GetString("OfflineResponseResponsefile", resourceCulture);
            }
        }
        
        public static string OfflineResponseWindow {
            get {
                return ResourceManager.GetString("OfflineResponseWindow", resourceCulture);
            }
        }
        
        public static string ONLINE_ACTIVATION_DESCRIPTION {
            get {
                return ResourceManager.GetString("ONLINE_ACTIVATION_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ONLINE_REPAIR_DESCRIPTION {
            get {
                return ResourceManager.GetString("ONLINE_REPAIR_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ONLINE_RETURN_DESCRIPTION {
            get {
                return ResourceManager.GetString("ONLINE_RETURN_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string OnlineActivation {
            get {
                return ResourceManager.GetString("OnlineActivation", resourceCulture);
            }
        }
        
        public static string OnlineActivationFailed {
            get {
                return ResourceManager.GetString("OnlineActivationFailed", resourceCulture);
            }
        }
        
        public static string OnlineActivationFailedViewModel_OfflineActivation_fileName_cannot_be_null_or_empty {
            get {
                return ResourceManager.GetString("OnlineActivationFailedViewModel_OfflineActivation_fileName_cannot_be_null_or" +
                        "_empty", resourceCulture);
            }
        }
        
        public static string OnlineActivationFailedWindow {
            get {
                return ResourceManager.GetString("OnlineActivationFailedWindow", resourceCulture);
            }
        }
        
        public static string OnlineActivationhelp {
            get {
                return ResourceManager.GetString("OnlineActivationhelp", resourceCulture);
            }
        }
        
        public static string OnlineActivationStartofflineactivation {
            get {
                return ResourceManager.GetString("OnlineActivationStartofflineactivation", resourceCulture);
            }
        }
        
        public static string OnlineActivationTryAgain {
            get {
                return ResourceManager.GetString("OnlineActivationTryAgain", resourceCulture);
            }
        }
        
        public static string OpenDialogDefaultFileName {
            get {
                return ResourceManager.GetString("OpenDialogDefaultFileName", resourceCulture);
            }
        }
        
        public static string Processingfailed {
            get {
                return ResourceManager.GetString("Processingfailed", resourceCulture);
            }
        }
        
        public static string Processingsuccessful {
            get {
                return ResourceManager.GetString("Processingsuccessful", resourceCulture);
            }
        }
        
        public static string ProcessMessageFileNotExists {
            get {
                return ResourceManager.GetString("ProcessMessageFileNotExists", resourceCulture);
            }
        }
        
        public static string PROGRESS {
            get {
                return ResourceManager.GetString("PROGRESS", resourceCulture);
            }
        }
        
        public static string PROXY_SETTINGS_TEXT {
            get {
                return ResourceManager.GetString("PROXY_SETTINGS_TEXT", resourceCulture);
            }
        }
        
        public static string ProxyAuthenticationRequired {
            get {
                return ResourceManager.GetString("ProxyAuthenticationRequired", resourceCulture);
            }
        }
        
        public static string ProxyAuthenticationWindow {
            get {
                return ResourceManager.GetString("ProxyAuthenticationWindow", resourceCulture);
            }
        }
        
        public static string REPAIR_FULFILLMENTS {
            get {
                return ResourceManager.GetString("REPAIR_FULFILLMENTS", resourceCulture);
            }
        }
        
        public static string REPAIR_FULFILLMENTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("REPAIR_FULFILLMENTS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string REPAIR_FULFILLMENTS_WINDOW {
            get {
                return ResourceManager.GetString("REPAIR_FULFILLMENTS_WINDOW", resourceCulture);
            }
        }
        
        public static string RepairRequestFileName {
            get {
                return ResourceManager.GetString("RepairRequestFileName", resourceCulture);
            }
        }
        
        public static string RepairSuccessful {
            get {
                return ResourceManager.GetString("RepairSuccessful", resourceCulture);
            }
        }
        
        public static string RequestFileCreated {
            get {
                return ResourceManager.GetString("RequestFileCreated", resourceCulture);
            }
        }
        
        public static string RequestFileCreatedOffline {
            get {
                return ResourceManager.GetString("RequestFileCreatedOffline", resourceCulture);
            }
        }
        
        public static string RequestFileError {
            get {
                return ResourceManager.GetString("RequestFileError", resourceCulture);
            }
        }
        
        public static string RequestXMLError {
            get {
                return ResourceManager.GetString("RequestXMLError", resourceCulture);
            }
        }
        
        public static string RequestXMLSaved {
            get {
                return ResourceManager.GetString("RequestXMLSaved", resourceCulture);
            }
        }
        
        public static string RequestXMLTampered {
            get {
                return ResourceManager.GetString("RequestXMLTampered", resourceCulture);
            }
        }
        
        public static string RESPONSE_FILE_PROCESS_ERROR {
            get {
                return ResourceManager.GetString("RESPONSE_FILE_PROCESS_ERROR", resourceCulture);
            }
        }
        
        public static string RESPONSE_FILE_PROCESSED {
            get {
                return ResourceManager.GetString("RESPONSE_FILE_PROCESSED", resourceCulture);
            }
        }
        
        public static string RETURN_FULFILLMENTS {
            get {
                return ResourceManager.GetString("RETURN_FULFILLMENTS", resourceCulture);
            }
        }
        
        public static string RETURN_FULFILLMENTS_DESCRIPTION {
            get {
                return ResourceManager.GetString("RETURN_FULFILLMENTS_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string RETURN_FULFILLMENTS_WINDOW {
            get {
                return ResourceManager.GetString("RETURN_FULFILLMENTS_WINDOW", resourceCulture);
            }
        }
        
        public static string ReturnAllFulfillmentsCaption {
            get {
                return ResourceManager.GetString("ReturnAllFulfillmentsCaption", resourceCulture);
            }
        }
        
        public static string ReturnAllFulfillmentsPrompt {
            get {
                return ResourceManager.GetString("ReturnAllFulfillmentsPrompt", resourceCulture);
            }
        }
        
        public static string ReturnFulfillmentConfirmationMessage {
            get {
                return ResourceManager.GetString("ReturnFulfillmentConfirmationMessage", resourceCulture);
            }
        }
        
        public static string ReturnFulfillmentConfirmationMessageTitle {
            get {
                return ResourceManager.GetString("ReturnFulfillmentConfirmationMessageTitle", resourceCulture);
            }
        }
        
        public static string ReturnFulfillmentFailureMessage {
            get {
                return ResourceManager.GetString("ReturnFulfillmentFailureMessage", resourceCulture);
            }
        }
        
        public static string ReturnFulfillmentsTitle {
            get {
                return ResourceManager.GetString("ReturnFulfillmentsTitle", resourceCulture);
            }
        }
        
        public static string ReturnFulfillmentSuccessMessage {
            get {
                return ResourceManager.GetString("ReturnFulfillmentSuccessMessage", resourceCulture);
            }
        }
        
        public static string ReturnRequestFileName {
            get {
                return ResourceManager.GetString("ReturnRequestFileName", resourceCulture);
            }
        }
        
        public static string ReturnSuccessful {
            get {
                return ResourceManager.GetString("ReturnSuccessful", resourceCulture);
            }
        }
        
        public static string SaveDialogDefaultFileName {
            get {
                return ResourceManager.GetString("SaveDialogDefaultFileName", resourceCulture);
            }
        }
        
        public static string SiteURLEmpty {
            get {
                return ResourceManager.GetString("SiteURLEmpty", resourceCulture);
            }
        }
        
        public static string SiteURLInvalid {
            get {
                return ResourceManager.GetString("SiteURLInvalid", resourceCulture);
            }
        }
        
        public static string SmaEndDateText {
            get {
                return ResourceManager.GetString("SmaEndDateText", resourceCulture);
            }
        }
        
        public static string SmaExpiredText {
            get {
                return ResourceManager.GetString("SmaExpiredText", resourceCulture);
            }
        }
        
        public static string TAB_OFFLINE {
            get {
                return ResourceManager.GetString("TAB_OFFLINE", resourceCulture);
            }
        }
        
        public static string TAB_ONLINE {
            get {
                return ResourceManager.GetString("TAB_ONLINE", resourceCulture);
            }
        }
        
        public static string TechnicianRightsError {
            get {
                return ResourceManager.GetString("TechnicianRightsError", resourceCulture);
            }
        }
        
        public static string TooltipFulfillmentExpired {
            get {
                return ResourceManager.GetString("TooltipFulfillmentExpired", resourceCulture);
            }
        }
        
        public static string TooltipFulfillmentNotTrusted {
            get {
                return ResourceManager.GetString("TooltipFulfillmentNotTrusted", resourceCulture);
            }
        }
        
        public static string TooltipFulfillmentReturned {
            get {
                return ResourceManager.GetString("TooltipFulfillmentReturned", resourceCulture);
            }
        }
        
        public static string TooltipSmaUpgradeNeeded {
            get {
                return ResourceManager.GetString("TooltipSmaUpgradeNeeded", resourceCulture);
            }
        }
        
        public static string UnTrustToolTip {
            get {
                return ResourceManager.GetString("UnTrustToolTip", resourceCulture);
            }
        }
        
        public static string USER_NAME {
            get {
                return ResourceManager.GetString("USER_NAME", resourceCulture);
            }
        }
        
        public static string USER_PASSWORD {
            get {
                return ResourceManager.GetString("USER_PASSWORD", resourceCulture);
            }
        }
        
        public static string UserAuthenticated {
            get {
                return ResourceManager.GetString("UserAuthenticated", resourceCulture);
            }
        }
        
        public static string UserAuthenticationFailed {
            get {
                return ResourceManager.GetString("UserAuthenticationFailed", resourceCulture);
            }
        }
        
        public static string WebRequestError {
            get {
                return ResourceManager.GetString("WebRequestError", resourceCulture);
            }
        }
        
        public static string WindowTitle {
            get {
                return ResourceManager.GetString("WindowTitle", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
