namespace SeldeVan.Waf.ConcernReport.Ui.Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class UiCaptions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiCaptions() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.ConcernReport.Ui.Resources.UiCaptions", typeof(UiCaptions).Assembly);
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
        
        public static string fcnCancel {
            get {
                return ResourceManager.GetString("fcnCancel", resourceCulture);
            }
        }
        
        public static string fcnClose {
            get {
                return ResourceManager.GetString("fcnClose", resourceCulture);
            }
        }
        
        public static string fcnSend {
            get {
                return ResourceManager.GetString("fcnSend", resourceCulture);
            }
        }
        
        public static string hdrContactInformation {
            get {
                return ResourceManager.GetString("hdrContactInformation", resourceCulture);
            }
        }
        
        public static string hdrReportDelayed {
            get {
                return ResourceManager.GetString("hdrReportDelayed", resourceCulture);
            }
        }
        
        public static string hdrSessionInformation {
            get {
                return ResourceManager.GetString("hdrSessionInformation", resourceCulture);
            }
        }
        
        public static string hdrVersionOutdated {
            get {
                return ResourceManager.GetString("hdrVersionOutdated", resourceCulture);
            }
        }

        public static string lblActiveJobCard {
            get {
                return ResourceManager.GetString("lblActiveJobCard", resourceCulture);
            }
        }
        
        public static string lblAdditionalContactInformation {
            get {
                return ResourceManager.GetString("lblAdditionalContactInformation", resourceCulture);
            }
        }
        
        public static string lblChassisId {
            get {
                return ResourceManager.GetString("lblChassisId", resourceCulture);
            }
        }
        
        public static string lblClientId {
            get {
                return ResourceManager.GetString("lblClientId", resourceCulture);
            }
        }
        
        public static string lblCommSettings {
            get {
                return ResourceManager.GetString("lblCommSettings", resourceCulture);
            }
        }
        
        public static string lblDealerId {
            get {
                return ResourceManager.GetString("lblDealerId", resourceCulture);
            }
        }
        
        public static string lblDescription {
            get {
                return ResourceManager.GetString("lblDescription", resourceCulture);
            }
        }
        
        public static string lblEmail {
            get {
                return ResourceManager.GetString("lblEmail", resourceCulture);
            }
        }
        
        public static string lblInterfaceSettings {
            get {
                return ResourceManager.GetString("lblInterfaceSettings", resourceCulture);
            }
        }
        
        public static string lblLanguage {
            get {
                return ResourceManager.GetString("lblLanguage", resourceCulture);
            }
        }
        
        public static string lblName {
            get {
                return ResourceManager.GetString("lblName", resourceCulture);
            }
        }
        
        public static string lblOperationNumber {
            get {
                return ResourceManager.GetString("lblOperationNumber", resourceCulture);
            }
        }
        
        public static string lblPhone {
            get {
                return ResourceManager.GetString("lblPhone", resourceCulture);
            }
        }
        
        public static string lblProblemType {
            get {
                return ResourceManager.GetString("lblProblemType", resourceCulture);
            }
        }
        
        public static string lblProductStatus {
            get {
                return ResourceManager.GetString("lblProductStatus", resourceCulture);
            }
        }
        
        public static string lblServiceStatus {
            get {
                return ResourceManager.GetString("lblServiceStatus", resourceCulture);
            }
        }
        
        public static string lblVcadsVersion {
            get {
                return ResourceManager.GetString("lblVcadsVersion", resourceCulture);
            }
        }
        
        public static string lblVin {
            get {
                return ResourceManager.GetString("lblVin", resourceCulture);
            }
        }
        
        public static string lblVssNumber {
            get {
                return ResourceManager.GetString("lblVssNumber", resourceCulture);
            }
        }
        
        public static string lblVttVersion {
            get {
                return ResourceManager.GetString("lblVttVersion", resourceCulture);
            }
        }
        
        public static string lblWorkOrderNumber {
            get {
                return ResourceManager.GetString("lblWorkOrderNumber", resourceCulture);
            }
        }

        public static string msgConcernInformationDescription {
            get {
                return ResourceManager.GetString("msgConcernInformationDescription", resourceCulture);
            }
        }

        public static string msgLogsBeingCollected {
            get {
                return ResourceManager.GetString("msgLogsBeingCollected", resourceCulture);
            }
        }
        
        public static string msgLogsFinishedCollection {
            get {
                return ResourceManager.GetString("msgLogsFinishedCollection", resourceCulture);
            }
        }
        
        public static string msgLogsFinishedCollection_Hdr {
            get {
                return ResourceManager.GetString("msgLogsFinishedCollection_Hdr", resourceCulture);
            }
        }
        
        public static string msgReportDelayed {
            get {
                return ResourceManager.GetString("msgReportDelayed", resourceCulture);
            }
        }
        
        public static string msgScreenshotNotification {
            get {
                return ResourceManager.GetString("msgScreenshotNotification", resourceCulture);
            }
        }
        
        public static string msgVersionOutdated {
            get {
                return ResourceManager.GetString("msgVersionOutdated", resourceCulture);
            }
        }
        
        public static string strApplicationRelatedProblemType {
            get {
                return ResourceManager.GetString("strApplicationRelatedProblemType", resourceCulture);
            }
        }
        
        public static string strEmail_Tip {
            get {
                return ResourceManager.GetString("strEmail_Tip", resourceCulture);
            }
        }
        
        public static string strGeneralQuestionFeedbackProductStatusType {
            get {
                return ResourceManager.GetString("strGeneralQuestionFeedbackProductStatusType", resourceCulture);
            }
        }
        
        public static string strImprovementSuggestionProblemType {
            get {
                return ResourceManager.GetString("strImprovementSuggestionProblemType", resourceCulture);
            }
        }
        
        public static string strInformationMismatchProblemType {
            get {
                return ResourceManager.GetString("strInformationMismatchProblemType", resourceCulture);
            }
        }
        
        public static string strInformationMissingProblemType {
            get {
                return ResourceManager.GetString("strInformationMissingProblemType", resourceCulture);
            }
        }
        
        public static string strJobCardProblemType {
            get {
                return ResourceManager.GetString("strJobCardProblemType", resourceCulture);
            }
        }
        
        public static string strMakeChoice {
            get {
                return ResourceManager.GetString("strMakeChoice", resourceCulture);
            }
        }
        
        public static string strMovimento {
            get {
                return ResourceManager.GetString("strMovimento", resourceCulture);
            }
        }
        
        public static string strName_Tip {
            get {
                return ResourceManager.GetString("strName_Tip", resourceCulture);
            }
        }
        
        public static string strNameValueFormatString {
            get {
                return ResourceManager.GetString("strNameValueFormatString", resourceCulture);
            }
        }

        public static string strNotAvailableAbbreviation {
            get {
                return ResourceManager.GetString("strNotAvailableAbbreviation", resourceCulture);
            }
        }

        public static string strOk {
            get {
                return ResourceManager.GetString("strOk", resourceCulture);
            }
        }
        
        public static string strOperationErrorProblemType {
            get {
                return ResourceManager.GetString("strOperationErrorProblemType", resourceCulture);
            }
        }
        
        public static string strOperationMissingProblemType {
            get {
                return ResourceManager.GetString("strOperationMissingProblemType", resourceCulture);
            }
        }
        
        public static string strOther {
            get {
                return ResourceManager.GetString("strOther", resourceCulture);
            }
        }

        public static string strPhone_Tip {
            get {
                return ResourceManager.GetString("strPhone_Tip", resourceCulture);
            }
        }

        public static string strPictureMismatchProblemType {
            get {
                return ResourceManager.GetString("strPictureMismatchProblemType", resourceCulture);
            }
        }

        public static string strPictureMissingProblemType {
            get {
                return ResourceManager.GetString("strPictureMissingProblemType", resourceCulture);
            }
        }

        public static string strProductStoppedProductStatusType {
            get {
                return ResourceManager.GetString("strProductStoppedProductStatusType", resourceCulture);
            }
        }

        public static string strScheduledWorkshopVisitProductStatusType {
            get {
                return ResourceManager.GetString("strScheduledWorkshopVisitProductStatusType", resourceCulture);
            }
        }
        
        public static string strSelect {
            get {
                return ResourceManager.GetString("strSelect", resourceCulture);
            }
        }
        
        public static string strTranslationProblemType {
            get {
                return ResourceManager.GetString("strTranslationProblemType", resourceCulture);
            }
        }
        
        public static string strUnscheduledWorkshopVisitProductStatusType {
            get {
                return ResourceManager.GetString("strUnscheduledWorkshopVisitProductStatusType", resourceCulture);
            }
        }
    }
}
