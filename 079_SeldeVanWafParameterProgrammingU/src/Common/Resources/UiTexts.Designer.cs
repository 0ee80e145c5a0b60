namespace SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiTexts
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UiTexts()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources.UiTexts", typeof(UiTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string fcnAccept {
            get {
                return ResourceManager.GetString("fcnAccept", resourceCulture);
            }
        }


        public static string fcnApply {
            get {
                return ResourceManager.GetString("fcnApply", resourceCulture);
            }
        }


        public static string fcnBack {
            get {
                return ResourceManager.GetString("fcnBack", resourceCulture);
            }
        }


        public static string fcnCancel {
            get {
                return ResourceManager.GetString("fcnCancel", resourceCulture);
            }
        }


        public static string fcnChangePassword {
            get {
                return ResourceManager.GetString("fcnChangePassword", resourceCulture);
            }
        }


        public static string fcnChangePassword_Tip {
            get {
                return ResourceManager.GetString("fcnChangePassword_Tip", resourceCulture);
            }
        }


        public static string fcnClose {
            get {
                return ResourceManager.GetString("fcnClose", resourceCulture);
            }
        }


        public static string fcnConfirm {
            get {
                return ResourceManager.GetString("fcnConfirm", resourceCulture);
            }
        }


        public static string fcnContinue {
            get {
                return ResourceManager.GetString("fcnContinue", resourceCulture);
            }
        }


        public static string fcnCopy {
            get {
                return ResourceManager.GetString("fcnCopy", resourceCulture);
            }
        }


        public static string fcnDelete {
            get {
                return ResourceManager.GetString("fcnDelete", resourceCulture);
            }
        }


        public static string fcnDetails_Tip {
            get {
                return ResourceManager.GetString("fcnDetails_Tip", resourceCulture);
            }
        }


        public static string fcnDetailsMissing_Tip {
            get {
                return ResourceManager.GetString("fcnDetailsMissing_Tip", resourceCulture);
            }
        }


        public static string fcnDetailsMissingChassisSpecificParameter_Tip {
            get {
                return ResourceManager.GetString("fcnDetailsMissingChassisSpecificParameter_Tip", resourceCulture);
            }
        }


        public static string fcnEdit {
            get {
                return ResourceManager.GetString("fcnEdit", resourceCulture);
            }
        }


        public static string fcnExit {
            get {
                return ResourceManager.GetString("fcnExit", resourceCulture);
            }
        }


        public static string fcnExport {
            get {
                return ResourceManager.GetString("fcnExport", resourceCulture);
            }
        }


        public static string fcnGroup_Tip {
            get {
                return ResourceManager.GetString("fcnGroup_Tip", resourceCulture);
            }
        }


        public static string fcnHelp {
            get {
                return ResourceManager.GetString("fcnHelp", resourceCulture);
            }
        }


        public static string fcnImport {
            get {
                return ResourceManager.GetString("fcnImport", resourceCulture);
            }
        }


        public static string fcnInvalidParameters {
            get {
                return ResourceManager.GetString("fcnInvalidParameters", resourceCulture);
            }
        }


        public static string fcnNew {
            get {
                return ResourceManager.GetString("fcnNew", resourceCulture);
            }
        }


        public static string fcnNode_Tip {
            get {
                return ResourceManager.GetString("fcnNode_Tip", resourceCulture);
            }
        }


        public static string fcnOk {
            get {
                return ResourceManager.GetString("fcnOk", resourceCulture);
            }
        }


        public static string fcnParameterTemplates {
            get {
                return ResourceManager.GetString("fcnParameterTemplates", resourceCulture);
            }
        }


        public static string fcnPrint {
            get {
                return ResourceManager.GetString("fcnPrint", resourceCulture);
            }
        }


        public static string fcnPrint_Tip {
            get {
                return ResourceManager.GetString("fcnPrint_Tip", resourceCulture);
            }
        }


        public static string fcnProgram {
            get {
                return ResourceManager.GetString("fcnProgram", resourceCulture);
            }
        }


        public static string fcnRefreshParameters {
            get {
                return ResourceManager.GetString("fcnRefreshParameters", resourceCulture);
            }
        }


        public static string fcnRename_Tip {
            get {
                return ResourceManager.GetString("fcnRename_Tip", resourceCulture);
            }
        }


        public static string fcnSave {
            get {
                return ResourceManager.GetString("fcnSave", resourceCulture);
            }
        }


        public static string fcnToDoubleLeft_Tip {
            get {
                return ResourceManager.GetString("fcnToDoubleLeft_Tip", resourceCulture);
            }
        }


        public static string fcnToDoubleRight_Tip {
            get {
                return ResourceManager.GetString("fcnToDoubleRight_Tip", resourceCulture);
            }
        }


        public static string fcnToLeft_Tip {
            get {
                return ResourceManager.GetString("fcnToLeft_Tip", resourceCulture);
            }
        }


        public static string fcnToRight_Tip {
            get {
                return ResourceManager.GetString("fcnToRight_Tip", resourceCulture);
            }
        }


        public static string fcnType_Tip {
            get {
                return ResourceManager.GetString("fcnType_Tip", resourceCulture);
            }
        }


        public static string fcnWritingError_Tip {
            get {
                return ResourceManager.GetString("fcnWritingError_Tip", resourceCulture);
            }
        }


        public static string hdrChangedBy {
            get {
                return ResourceManager.GetString("hdrChangedBy", resourceCulture);
            }
        }


        public static string hdrChangedDate {
            get {
                return ResourceManager.GetString("hdrChangedDate", resourceCulture);
            }
        }


        public static string hdrChangePasswordTitle {
            get {
                return ResourceManager.GetString("hdrChangePasswordTitle", resourceCulture);
            }
        }


        public static string hdrChargableProgramming {
            get {
                return ResourceManager.GetString("hdrChargableProgramming", resourceCulture);
            }
        }


        public static string hdrChargeablePasswordChange {
            get {
                return ResourceManager.GetString("hdrChargeablePasswordChange", resourceCulture);
            }
        }


        public static string hdrChassisIdDivergence {
            get {
                return ResourceManager.GetString("hdrChassisIdDivergence", resourceCulture);
            }
        }


        public static string hdrComment {
            get {
                return ResourceManager.GetString("hdrComment", resourceCulture);
            }
        }


        public static string hdrComplexParameter {
            get {
                return ResourceManager.GetString("hdrComplexParameter", resourceCulture);
            }
        }


        public static string hdrCreatorUserId {
            get {
                return ResourceManager.GetString("hdrCreatorUserId", resourceCulture);
            }
        }


        public static string hdrDataMismatchOrLockedECU {
            get {
                return ResourceManager.GetString("hdrDataMismatchOrLockedECU", resourceCulture);
            }
        }


        public static string hdrDeleteSelectedTemplate {
            get {
                return ResourceManager.GetString("hdrDeleteSelectedTemplate", resourceCulture);
            }
        }


        public static string hdrDescription {
            get {
                return ResourceManager.GetString("hdrDescription", resourceCulture);
            }
        }


        public static string hdrEnterPassword {
            get {
                return ResourceManager.GetString("hdrEnterPassword", resourceCulture);
            }
        }


        public static string hdrExitWithoutSavingTemplate {
            get {
                return ResourceManager.GetString("hdrExitWithoutSavingTemplate", resourceCulture);
            }
        }


        public static string hdrFilterBy {
            get {
                return ResourceManager.GetString("hdrFilterBy", resourceCulture);
            }
        }


        public static string hdrFilterParameters {
            get {
                return ResourceManager.GetString("hdrFilterParameters", resourceCulture);
            }
        }


        public static string hdrFullName {
            get {
                return ResourceManager.GetString("hdrFullName", resourceCulture);
            }
        }


        public static string hdrFunctionGroup {
            get {
                return ResourceManager.GetString("hdrFunctionGroup", resourceCulture);
            }
        }


        public static string hdrInconsistentParameterValues {
            get {
                return ResourceManager.GetString("hdrInconsistentParameterValues", resourceCulture);
            }
        }


        public static string hdrInconsistentParameterView {
            get {
                return ResourceManager.GetString("hdrInconsistentParameterView", resourceCulture);
            }
        }


        public static string hdrIncorrectPassword {
            get {
                return ResourceManager.GetString("hdrIncorrectPassword", resourceCulture);
            }
        }


        public static string hdrInvalidParameterValue {
            get {
                return ResourceManager.GetString("hdrInvalidParameterValue", resourceCulture);
            }
        }


        public static string hdrLastChangedTimestamp {
            get {
                return ResourceManager.GetString("hdrLastChangedTimestamp", resourceCulture);
            }
        }


        public static string hdrNoCommunicationWithProduct {
            get {
                return ResourceManager.GetString("hdrNoCommunicationWithProduct", resourceCulture);
            }
        }


        public static string hdrNodeView {
            get {
                return ResourceManager.GetString("hdrNodeView", resourceCulture);
            }
        }


        public static string hdrOutOfRange {
            get {
                return ResourceManager.GetString("hdrOutOfRange", resourceCulture);
            }
        }


        public static string hdrOutOfRangeParameterValues {
            get {
                return ResourceManager.GetString("hdrOutOfRangeParameterValues", resourceCulture);
            }
        }


        public static string hdrParameterCommercialPartNo {
            get {
                return ResourceManager.GetString("hdrParameterCommercialPartNo", resourceCulture);
            }
        }


        public static string hdrParameterCommercialPartNo_Tip {
            get {
                return ResourceManager.GetString("hdrParameterCommercialPartNo_Tip", resourceCulture);
            }
        }


        public static string hdrParameterControlUnits {
            get {
                return ResourceManager.GetString("hdrParameterControlUnits", resourceCulture);
            }
        }


        public static string hdrParameterDependencies {
            get {
                return ResourceManager.GetString("hdrParameterDependencies", resourceCulture);
            }
        }


        public static string hdrParameterGroupView {
            get {
                return ResourceManager.GetString("hdrParameterGroupView", resourceCulture);
            }
        }


        public static string hdrParameterId {
            get {
                return ResourceManager.GetString("hdrParameterId", resourceCulture);
            }
        }


        public static string hdrParameterId_Tip {
            get {
                return ResourceManager.GetString("hdrParameterId_Tip", resourceCulture);
            }
        }


        public static string hdrParameterIdSortable_Tip {
            get {
                return ResourceManager.GetString("hdrParameterIdSortable_Tip", resourceCulture);
            }
        }


        public static string hdrParameterInfo {
            get {
                return ResourceManager.GetString("hdrParameterInfo", resourceCulture);
            }
        }


        public static string hdrParameterInfo_Tip {
            get {
                return ResourceManager.GetString("hdrParameterInfo_Tip", resourceCulture);
            }
        }


        public static string hdrParameterMax {
            get {
                return ResourceManager.GetString("hdrParameterMax", resourceCulture);
            }
        }


        public static string hdrParameterMax_Tip {
            get {
                return ResourceManager.GetString("hdrParameterMax_Tip", resourceCulture);
            }
        }


        public static string hdrParameterMin {
            get {
                return ResourceManager.GetString("hdrParameterMin", resourceCulture);
            }
        }


        public static string hdrParameterMin_Tip {
            get {
                return ResourceManager.GetString("hdrParameterMin_Tip", resourceCulture);
            }
        }


        public static string hdrParameterMinMax {
            get {
                return ResourceManager.GetString("hdrParameterMinMax", resourceCulture);
            }
        }


        public static string hdrParameterMinMax_Tip {
            get {
                return ResourceManager.GetString("hdrParameterMinMax_Tip", resourceCulture);
            }
        }


        public static string hdrParameterName {
            get {
                return ResourceManager.GetString("hdrParameterName", resourceCulture);
            }
        }


        public static string hdrParameterName_Tip {
            get {
                return ResourceManager.GetString("hdrParameterName_Tip", resourceCulture);
            }
        }


        public static string hdrParameterNameSortable_Tip {
            get {
                return ResourceManager.GetString("hdrParameterNameSortable_Tip", resourceCulture);
            }
        }


        public static string hdrParameterNewValue {
            get {
                return ResourceManager.GetString("hdrParameterNewValue", resourceCulture);
            }
        }


        public static string hdrParameterNewValue_Tip {
            get {
                return ResourceManager.GetString("hdrParameterNewValue_Tip", resourceCulture);
            }
        }


        public static string hdrParameterNodeName {
            get {
                return ResourceManager.GetString("hdrParameterNodeName", resourceCulture);
            }
        }


        public static string hdrParameterProgrammingException {
            get {
                return ResourceManager.GetString("hdrParameterProgrammingException", resourceCulture);
            }
        }


        public static string hdrParameterRemark {
            get {
                return ResourceManager.GetString("hdrParameterRemark", resourceCulture);
            }
        }


        public static string hdrParameterRemark_Tip {
            get {
                return ResourceManager.GetString("hdrParameterRemark_Tip", resourceCulture);
            }
        }


        public static string hdrParameterState {
            get {
                return ResourceManager.GetString("hdrParameterState", resourceCulture);
            }
        }


        public static string hdrParametersToBeProgrammed {
            get {
                return ResourceManager.GetString("hdrParametersToBeProgrammed", resourceCulture);
            }
        }


        public static string hdrParameterType {
            get {
                return ResourceManager.GetString("hdrParameterType", resourceCulture);
            }
        }


        public static string hdrParameterUnit {
            get {
                return ResourceManager.GetString("hdrParameterUnit", resourceCulture);
            }
        }


        public static string hdrParameterUnit_Tip {
            get {
                return ResourceManager.GetString("hdrParameterUnit_Tip", resourceCulture);
            }
        }


        public static string hdrParameterUnitSortable_Tip {
            get {
                return ResourceManager.GetString("hdrParameterUnitSortable_Tip", resourceCulture);
            }
        }


        public static string hdrParameterValue {
            get {
                return ResourceManager.GetString("hdrParameterValue", resourceCulture);
            }
        }


        public static string hdrParameterValue_Tip {
            get {
                return ResourceManager.GetString("hdrParameterValue_Tip", resourceCulture);
            }
        }


        public static string hdrParameterValueEditable_Tip {
            get {
                return ResourceManager.GetString("hdrParameterValueEditable_Tip", resourceCulture);
            }
        }


        public static string hdrParameterValueReadOnly {
            get {
                return ResourceManager.GetString("hdrParameterValueReadOnly", resourceCulture);
            }
        }


        public static string hdrParameterValues {
            get {
                return ResourceManager.GetString("hdrParameterValues", resourceCulture);
            }
        }


        public static string hdrParameterValuesToBeDiscarded {
            get {
                return ResourceManager.GetString("hdrParameterValuesToBeDiscarded", resourceCulture);
            }
        }


        public static string hdrParameterWasValue {
            get {
                return ResourceManager.GetString("hdrParameterWasValue", resourceCulture);
            }
        }


        public static string hdrParameterWasValue_Tip {
            get {
                return ResourceManager.GetString("hdrParameterWasValue_Tip", resourceCulture);
            }
        }


        public static string hdrParameterWritingStatus {
            get {
                return ResourceManager.GetString("hdrParameterWritingStatus", resourceCulture);
            }
        }


        public static string hdrProductConfigurationMismatch {
            get {
                return ResourceManager.GetString("hdrProductConfigurationMismatch", resourceCulture);
            }
        }


        public static string hdrProgramTitle {
            get {
                return ResourceManager.GetString("hdrProgramTitle", resourceCulture);
            }
        }


        public static string hdrSearchParameter {
            get {
                return ResourceManager.GetString("hdrSearchParameter", resourceCulture);
            }
        }


        public static string hdrShortName {
            get {
                return ResourceManager.GetString("hdrShortName", resourceCulture);
            }
        }


        public static string hdrSomeParametersCannotBeApplied {
            get {
                return ResourceManager.GetString("hdrSomeParametersCannotBeApplied", resourceCulture);
            }
        }


        public static string hdrSSCPartMismatch {
            get {
                return ResourceManager.GetString("hdrSSCPartMismatch", resourceCulture);
            }
        }


        public static string hdrState {
            get {
                return ResourceManager.GetString("hdrState", resourceCulture);
            }
        }


        public static string hdrStoreParameterException {
            get {
                return ResourceManager.GetString("hdrStoreParameterException", resourceCulture);
            }
        }


        public static string hdrStoreParameterFailure {
            get {
                return ResourceManager.GetString("hdrStoreParameterFailure", resourceCulture);
            }
        }


        public static string hdrStoreParameterSuccess {
            get {
                return ResourceManager.GetString("hdrStoreParameterSuccess", resourceCulture);
            }
        }


        public static string hdrStorePendingValueChangesExists {
            get {
                return ResourceManager.GetString("hdrStorePendingValueChangesExists", resourceCulture);
            }
        }


        public static string hdrTemplateCannotBeImported {
            get {
                return ResourceManager.GetString("hdrTemplateCannotBeImported", resourceCulture);
            }
        }


        public static string hdrTemplates {
            get {
                return ResourceManager.GetString("hdrTemplates", resourceCulture);
            }
        }


        public static string hdrViewTitle {
            get {
                return ResourceManager.GetString("hdrViewTitle", resourceCulture);
            }
        }


        public static string imgMismatch_Tip {
            get {
                return ResourceManager.GetString("imgMismatch_Tip", resourceCulture);
            }
        }


        public static string imgNote_Tip {
            get {
                return ResourceManager.GetString("imgNote_Tip", resourceCulture);
            }
        }


        public static string lblConfirmNewPassword {
            get {
                return ResourceManager.GetString("lblConfirmNewPassword", resourceCulture);
            }
        }


        public static string lblConfirmNewPassword_Tip {
            get {
                return ResourceManager.GetString("lblConfirmNewPassword_Tip", resourceCulture);
            }
        }


        public static string lblEnterOldPassword_Tip {
            get {
                return ResourceManager.GetString("lblEnterOldPassword_Tip", resourceCulture);
            }
        }


        public static string lblFunctionGroup {
            get {
                return ResourceManager.GetString("lblFunctionGroup", resourceCulture);
            }
        }


        public static string lblInconsistentParameterSelection {
            get {
                return ResourceManager.GetString("lblInconsistentParameterSelection", resourceCulture);
            }
        }


        public static string lblInformation {
            get {
                return ResourceManager.GetString("lblInformation", resourceCulture);
            }
        }


        public static string lblNewPassword {
            get {
                return ResourceManager.GetString("lblNewPassword", resourceCulture);
            }
        }


        public static string lblNewPassword_Tip {
            get {
                return ResourceManager.GetString("lblNewPassword_Tip", resourceCulture);
            }
        }


        public static string lblNode {
            get {
                return ResourceManager.GetString("lblNode", resourceCulture);
            }
        }


        public static string lblOldPassword {
            get {
                return ResourceManager.GetString("lblOldPassword", resourceCulture);
            }
        }


        public static string lblParameterGroup {
            get {
                return ResourceManager.GetString("lblParameterGroup", resourceCulture);
            }
        }


        public static string lblParameterId {
            get {
                return ResourceManager.GetString("lblParameterId", resourceCulture);
            }
        }


        public static string lblParameterInfo {
            get {
                return ResourceManager.GetString("lblParameterInfo", resourceCulture);
            }
        }


        public static string lblParameterName {
            get {
                return ResourceManager.GetString("lblParameterName", resourceCulture);
            }
        }


        public static string lblParameterTypeSelection {
            get {
                return ResourceManager.GetString("lblParameterTypeSelection", resourceCulture);
            }
        }


        public static string lblPassword {
            get {
                return ResourceManager.GetString("lblPassword", resourceCulture);
            }
        }


        public static string lblPassword_Tip {
            get {
                return ResourceManager.GetString("lblPassword_Tip", resourceCulture);
            }
        }


        public static string lblReadingParameters {
            get {
                return ResourceManager.GetString("lblReadingParameters", resourceCulture);
            }
        }


        public static string lblRulesForChangingPassword {
            get {
                return ResourceManager.GetString("lblRulesForChangingPassword", resourceCulture);
            }
        }


        public static string lblTemplateName_AlreadyExists {
            get {
                return ResourceManager.GetString("lblTemplateName_AlreadyExists", resourceCulture);
            }
        }


        public static string lblTemplateName_OutOfRange {
            get {
                return ResourceManager.GetString("lblTemplateName_OutOfRange", resourceCulture);
            }
        }


        public static string lblTemplateName_Tooltip {
            get {
                return ResourceManager.GetString("lblTemplateName_Tooltip", resourceCulture);
            }
        }


        public static string msgAcceptTerms {
            get {
                return ResourceManager.GetString("msgAcceptTerms", resourceCulture);
            }
        }


        public static string msgAdapterNotConnected {
            get {
                return ResourceManager.GetString("msgAdapterNotConnected", resourceCulture);
            }
        }


        public static string msgAdapterNotConnected_Hdr {
            get {
                return ResourceManager.GetString("msgAdapterNotConnected_Hdr", resourceCulture);
            }
        }


        public static string msgAdapterNotConnectedRetryQuestion {
            get {
                return ResourceManager.GetString("msgAdapterNotConnectedRetryQuestion", resourceCulture);
            }
        }


        public static string msgAdapterNotConnectedRetryQuestion_Hdr {
            get {
                return ResourceManager.GetString("msgAdapterNotConnectedRetryQuestion_Hdr", resourceCulture);
            }
        }


        public static string msgAddNewTemplate {
            get {
                return ResourceManager.GetString("msgAddNewTemplate", resourceCulture);
            }
        }


        public static string msgApplyTemplateTooltip {
            get {
                return ResourceManager.GetString("msgApplyTemplateTooltip", resourceCulture);
            }
        }


        public static string msgCannotApplyTemplateLackOfAuthority {
            get {
                return ResourceManager.GetString("msgCannotApplyTemplateLackOfAuthority", resourceCulture);
            }
        }


        public static string msgCannotApplyTemplateLackOfAuthority_Hdr {
            get {
                return ResourceManager.GetString("msgCannotApplyTemplateLackOfAuthority_Hdr", resourceCulture);
            }
        }


        public static string msgCannotApplyTemplateRestrictions {
            get {
                return ResourceManager.GetString("msgCannotApplyTemplateRestrictions", resourceCulture);
            }
        }


        public static string msgCannotApplyTemplateRestrictions_Hdr {
            get {
                return ResourceManager.GetString("msgCannotApplyTemplateRestrictions_Hdr", resourceCulture);
            }
        }


        public static string msgChangedDateTooltip {
            get {
                return ResourceManager.GetString("msgChangedDateTooltip", resourceCulture);
            }
        }


        public static string msgChargeablePasswordChange {
            get {
                return ResourceManager.GetString("msgChargeablePasswordChange", resourceCulture);
            }
        }


        public static string msgChargeablePasswordChangeNoPartNumber {
            get {
                return ResourceManager.GetString("msgChargeablePasswordChangeNoPartNumber", resourceCulture);
            }
        }


        public static string msgChargeablePasswordChangeOffline {
            get {
                return ResourceManager.GetString("msgChargeablePasswordChangeOffline", resourceCulture);
            }
        }


        public static string msgChassisIdDivergence {
            get {
                return ResourceManager.GetString("msgChassisIdDivergence", resourceCulture);
            }
        }


        public static string msgChassisIdDivergenceWarning {
            get {
                return ResourceManager.GetString("msgChassisIdDivergenceWarning", resourceCulture);
            }
        }


        public static string msgChassisIdDivergenceWarning_Hdr {
            get {
                return ResourceManager.GetString("msgChassisIdDivergenceWarning_Hdr", resourceCulture);
            }
        }


        public static string msgChassisSpecificParameter {
            get {
                return ResourceManager.GetString("msgChassisSpecificParameter", resourceCulture);
            }
        }


        public static string msgChassisSpecificParametersRemoved {
            get {
                return ResourceManager.GetString("msgChassisSpecificParametersRemoved", resourceCulture);
            }
        }


        public static string msgChassisSpecificParametersRemoved_Hdr {
            get {
                return ResourceManager.GetString("msgChassisSpecificParametersRemoved_Hdr", resourceCulture);
            }
        }


        public static string msgCommercialConditions {
            get {
                return ResourceManager.GetString("msgCommercialConditions", resourceCulture);
            }
        }


        public static string msgCommercialConditionsMissing {
            get {
                return ResourceManager.GetString("msgCommercialConditionsMissing", resourceCulture);
            }
        }


        public static string msgCommercialConditionsOffline {
            get {
                return ResourceManager.GetString("msgCommercialConditionsOffline", resourceCulture);
            }
        }


        public static string msgCopyTemplateTooltip {
            get {
                return ResourceManager.GetString("msgCopyTemplateTooltip", resourceCulture);
            }
        }


        public static string msgCreateNewTemplateTooltip {
            get {
                return ResourceManager.GetString("msgCreateNewTemplateTooltip", resourceCulture);
            }
        }


        public static string msgDataMismatchOrLockedECU {
            get {
                return ResourceManager.GetString("msgDataMismatchOrLockedECU", resourceCulture);
            }
        }


        public static string msgDefaultRules {
            get {
                return ResourceManager.GetString("msgDefaultRules", resourceCulture);
            }
        }


        public static string msgDeleteSelectedTemplate {
            get {
                return ResourceManager.GetString("msgDeleteSelectedTemplate", resourceCulture);
            }
        }


        public static string msgDeleteTemplateTooltip {
            get {
                return ResourceManager.GetString("msgDeleteTemplateTooltip", resourceCulture);
            }
        }


        public static string msgDoSelectProduct {
            get {
                return ResourceManager.GetString("msgDoSelectProduct", resourceCulture);
            }
        }


        public static string msgDoSelectProduct_Hdr {
            get {
                return ResourceManager.GetString("msgDoSelectProduct_Hdr", resourceCulture);
            }
        }


        public static string msgEditingProhibitedParameterInconsistent {
            get {
                return ResourceManager.GetString("msgEditingProhibitedParameterInconsistent", resourceCulture);
            }
        }


        public static string msgEditingProhibitedParameterInconsistent_Hdr {
            get {
                return ResourceManager.GetString("msgEditingProhibitedParameterInconsistent_Hdr", resourceCulture);
            }
        }


        public static string msgEditTemplate {
            get {
                return ResourceManager.GetString("msgEditTemplate", resourceCulture);
            }
        }


        public static string msgEditTemplateTooltip {
            get {
                return ResourceManager.GetString("msgEditTemplateTooltip", resourceCulture);
            }
        }


        public static string msgEnterKnownOldPassword {
            get {
                return ResourceManager.GetString("msgEnterKnownOldPassword", resourceCulture);
            }
        }


        public static string msgEnterNewPassword {
            get {
                return ResourceManager.GetString("msgEnterNewPassword", resourceCulture);
            }
        }


        public static string msgEnterUnknownOldPassword {
            get {
                return ResourceManager.GetString("msgEnterUnknownOldPassword", resourceCulture);
            }
        }


        public static string msgExitQuestion {
            get {
                return ResourceManager.GetString("msgExitQuestion", resourceCulture);
            }
        }


        public static string msgExitQuestion_Hdr {
            get {
                return ResourceManager.GetString("msgExitQuestion_Hdr", resourceCulture);
            }
        }


        public static string msgExitWithoutSavingTemplate {
            get {
                return ResourceManager.GetString("msgExitWithoutSavingTemplate", resourceCulture);
            }
        }


        public static string msgFailedToUpdateParameter {
            get {
                return ResourceManager.GetString("msgFailedToUpdateParameter", resourceCulture);
            }
        }


        public static string msgFailedToUpdateParameters {
            get {
                return ResourceManager.GetString("msgFailedToUpdateParameters", resourceCulture);
            }
        }


        public static string msgFailedToUpdateParameters_Hdr {
            get {
                return ResourceManager.GetString("msgFailedToUpdateParameters_Hdr", resourceCulture);
            }
        }


        public static string msgFilterAvailableParameters {
            get {
                return ResourceManager.GetString("msgFilterAvailableParameters", resourceCulture);
            }
        }


        public static string msgHowToFilterParameters {
            get {
                return ResourceManager.GetString("msgHowToFilterParameters", resourceCulture);
            }
        }


        public static string msgImportTemplateTooltip {
            get {
                return ResourceManager.GetString("msgImportTemplateTooltip", resourceCulture);
            }
        }


        public static string msgIncompleteParameterData {
            get {
                return ResourceManager.GetString("msgIncompleteParameterData", resourceCulture);
            }
        }


        public static string msgIncompleteParameterData_Hdr {
            get {
                return ResourceManager.GetString("msgIncompleteParameterData_Hdr", resourceCulture);
            }
        }


        public static string msgInconsistentParameters {
            get {
                return ResourceManager.GetString("msgInconsistentParameters", resourceCulture);
            }
        }


        public static string msgInconsistentParameters_Hdr {
            get {
                return ResourceManager.GetString("msgInconsistentParameters_Hdr", resourceCulture);
            }
        }


        public static string msgInconsistentParameterValues {
            get {
                return ResourceManager.GetString("msgInconsistentParameterValues", resourceCulture);
            }
        }


        public static string msgIncorrectPassword {
            get {
                return ResourceManager.GetString("msgIncorrectPassword", resourceCulture);
            }
        }


        public static string msgInvalidParameters {
            get {
                return ResourceManager.GetString("msgInvalidParameters", resourceCulture);
            }
        }


        public static string msgInvalidPassword {
            get {
                return ResourceManager.GetString("msgInvalidPassword", resourceCulture);
            }
        }


        public static string msgInvalidPassword_Hdr {
            get {
                return ResourceManager.GetString("msgInvalidPassword_Hdr", resourceCulture);
            }
        }


        public static string msgLockedNode {
            get {
                return ResourceManager.GetString("msgLockedNode", resourceCulture);
            }
        }


        public static string msgLockedNode_Hdr {
            get {
                return ResourceManager.GetString("msgLockedNode_Hdr", resourceCulture);
            }
        }


        public static string msgModifyTemplateCollection {
            get {
                return ResourceManager.GetString("msgModifyTemplateCollection", resourceCulture);
            }
        }


        public static string msgNoCommunicationWithProduct_hdr {
            get {
                return ResourceManager.GetString("msgNoCommunicationWithProduct_hdr", resourceCulture);
            }
        }


        public static string msgNoCommunicationWithProductUnexpected {
            get {
                return ResourceManager.GetString("msgNoCommunicationWithProductUnexpected", resourceCulture);
            }
        }


        public static string msgNoCommunicationWithProductUnexpected_RetryQuestion {
            get {
                return ResourceManager.GetString("msgNoCommunicationWithProductUnexpected_RetryQuestion", resourceCulture);
            }
        }


        public static string msgNoConnectionToProduct {
            get {
                return ResourceManager.GetString("msgNoConnectionToProduct", resourceCulture);
            }
        }


        public static string msgNoConnectionToProductKeyOff {
            get {
                return ResourceManager.GetString("msgNoConnectionToProductKeyOff", resourceCulture);
            }
        }


        public static string msgNoConnectionToProductKeyOffOfferRetry {
            get {
                return ResourceManager.GetString("msgNoConnectionToProductKeyOffOfferRetry", resourceCulture);
            }
        }


        public static string msgNodeMissingInProduct {
            get {
                return ResourceManager.GetString("msgNodeMissingInProduct", resourceCulture);
            }
        }


        public static string msgNodeMissingInProduct_Hdr {
            get {
                return ResourceManager.GetString("msgNodeMissingInProduct_Hdr", resourceCulture);
            }
        }


        public static string msgNoParametersAvailable {
            get {
                return ResourceManager.GetString("msgNoParametersAvailable", resourceCulture);
            }
        }


        public static string msgNoParametersAvailable_Hdr {
            get {
                return ResourceManager.GetString("msgNoParametersAvailable_Hdr", resourceCulture);
            }
        }


        public static string msgNoParameterUpdatesInSimulatorMode {
            get {
                return ResourceManager.GetString("msgNoParameterUpdatesInSimulatorMode", resourceCulture);
            }
        }


        public static string msgNoParameterUpdatesInSimulatorMode_Hdr {
            get {
                return ResourceManager.GetString("msgNoParameterUpdatesInSimulatorMode_Hdr", resourceCulture);
            }
        }


        public static string msgNoProductSelected {
            get {
                return ResourceManager.GetString("msgNoProductSelected", resourceCulture);
            }
        }


        public static string msgOutOfRangeParameterValues {
            get {
                return ResourceManager.GetString("msgOutOfRangeParameterValues", resourceCulture);
            }
        }


        public static string msgParameterMinOrMaxValueMissing {
            get {
                return ResourceManager.GetString("msgParameterMinOrMaxValueMissing", resourceCulture);
            }
        }


        public static string msgParameterMinOrMaxValueMissing_Hdr {
            get {
                return ResourceManager.GetString("msgParameterMinOrMaxValueMissing_Hdr", resourceCulture);
            }
        }


        public static string msgParameterMissingInProduct {
            get {
                return ResourceManager.GetString("msgParameterMissingInProduct", resourceCulture);
            }
        }


        public static string msgParameterNotSelectedForInformation {
            get {
                return ResourceManager.GetString("msgParameterNotSelectedForInformation", resourceCulture);
            }
        }


        public static string msgParameterProgrammingException {
            get {
                return ResourceManager.GetString("msgParameterProgrammingException", resourceCulture);
            }
        }


        public static string msgParametersAreInvalid {
            get {
                return ResourceManager.GetString("msgParametersAreInvalid", resourceCulture);
            }
        }


        public static string msgParametersAreInvalid_Hdr {
            get {
                return ResourceManager.GetString("msgParametersAreInvalid_Hdr", resourceCulture);
            }
        }


        public static string msgParameterValidationFailed {
            get {
                return ResourceManager.GetString("msgParameterValidationFailed", resourceCulture);
            }
        }


        public static string msgParameterValueNotEditable {
            get {
                return ResourceManager.GetString("msgParameterValueNotEditable", resourceCulture);
            }
        }


        public static string msgParameterValueNotEditable_Hdr {
            get {
                return ResourceManager.GetString("msgParameterValueNotEditable_Hdr", resourceCulture);
            }
        }


        public static string msgParameterValuesOutOfRange {
            get {
                return ResourceManager.GetString("msgParameterValuesOutOfRange", resourceCulture);
            }
        }


        public static string msgParameterValuesOutOfRange_Hdr {
            get {
                return ResourceManager.GetString("msgParameterValuesOutOfRange_Hdr", resourceCulture);
            }
        }


        public static string msgParameterValuesToBeDiscarded {
            get {
                return ResourceManager.GetString("msgParameterValuesToBeDiscarded", resourceCulture);
            }
        }


        public static string msgParkingBrakeApplied {
            get {
                return ResourceManager.GetString("msgParkingBrakeApplied", resourceCulture);
            }
        }


        public static string msgProductConfigurationMismatch {
            get {
                return ResourceManager.GetString("msgProductConfigurationMismatch", resourceCulture);
            }
        }


        public static string msgProductDiff {
            get {
                return ResourceManager.GetString("msgProductDiff", resourceCulture);
            }
        }


        public static string msgProductDiffRetryQuestion {
            get {
                return ResourceManager.GetString("msgProductDiffRetryQuestion", resourceCulture);
            }
        }


        public static string msgProductDiffRetryQuestion_Hdr {
            get {
                return ResourceManager.GetString("msgProductDiffRetryQuestion_Hdr", resourceCulture);
            }
        }


        public static string msgProductNotConnected {
            get {
                return ResourceManager.GetString("msgProductNotConnected", resourceCulture);
            }
        }


        public static string msgProductNotConnected_Hdr {
            get {
                return ResourceManager.GetString("msgProductNotConnected_Hdr", resourceCulture);
            }
        }


        public static string msgProductNotConnectedRetryQuestion {
            get {
                return ResourceManager.GetString("msgProductNotConnectedRetryQuestion", resourceCulture);
            }
        }


        public static string msgProductNotConnectedRetryQuestion_Hdr {
            get {
                return ResourceManager.GetString("msgProductNotConnectedRetryQuestion_Hdr", resourceCulture);
            }
        }


        public static string msgReadingParametersFromProduct {
            get {
                return ResourceManager.GetString("msgReadingParametersFromProduct", resourceCulture);
            }
        }


        public static string msgSaveDisabledTooltip {
            get {
                return ResourceManager.GetString("msgSaveDisabledTooltip", resourceCulture);
            }
        }


        public static string msgSaveTooltip {
            get {
                return ResourceManager.GetString("msgSaveTooltip", resourceCulture);
            }
        }


        public static string msgSomeParametersCannotBeApplied {
            get {
                return ResourceManager.GetString("msgSomeParametersCannotBeApplied", resourceCulture);
            }
        }


        public static string msgSSCPartMismatch {
            get {
                return ResourceManager.GetString("msgSSCPartMismatch", resourceCulture);
            }
        }


        public static string msgStoreParameterException {
            get {
                return ResourceManager.GetString("msgStoreParameterException", resourceCulture);
            }
        }


        public static string msgStoreParameterFailure {
            get {
                return ResourceManager.GetString("msgStoreParameterFailure", resourceCulture);
            }
        }


        public static string msgStoreParameterInconsistent {
            get {
                return ResourceManager.GetString("msgStoreParameterInconsistent", resourceCulture);
            }
        }


        public static string msgStoreParameterSuccess {
            get {
                return ResourceManager.GetString("msgStoreParameterSuccess", resourceCulture);
            }
        }


        public static string msgStorePendingValueChangesExists {
            get {
                return ResourceManager.GetString("msgStorePendingValueChangesExists", resourceCulture);
            }
        }


        public static string msgSystemExceptionOccured {
            get {
                return ResourceManager.GetString("msgSystemExceptionOccured", resourceCulture);
            }
        }


        public static string msgTemplateCannotBeApplied {
            get {
                return ResourceManager.GetString("msgTemplateCannotBeApplied", resourceCulture);
            }
        }


        public static string msgTemplateCannotBeApplied_Hdr {
            get {
                return ResourceManager.GetString("msgTemplateCannotBeApplied_Hdr", resourceCulture);
            }
        }


        public static string msgTemplateCannotBeImported {
            get {
                return ResourceManager.GetString("msgTemplateCannotBeImported", resourceCulture);
            }
        }


        public static string msgTemplateColumnTooltip {
            get {
                return ResourceManager.GetString("msgTemplateColumnTooltip", resourceCulture);
            }
        }


        public static string msgTitleInfoWhenReadOnlyMode {
            get {
                return ResourceManager.GetString("msgTitleInfoWhenReadOnlyMode", resourceCulture);
            }
        }


        public static string msgUserNotAuthorizedForOfflineProgramming {
            get {
                return ResourceManager.GetString("msgUserNotAuthorizedForOfflineProgramming", resourceCulture);
            }
        }


        public static string msgUserNotAuthorizedForOfflineProgramming_Hdr {
            get {
                return ResourceManager.GetString("msgUserNotAuthorizedForOfflineProgramming_Hdr", resourceCulture);
            }
        }


        public static string strAll {
            get {
                return ResourceManager.GetString("strAll", resourceCulture);
            }
        }


        public static string strAuthorization {
            get {
                return ResourceManager.GetString("strAuthorization", resourceCulture);
            }
        }


        public static string strAvailableParameters {
            get {
                return ResourceManager.GetString("strAvailableParameters", resourceCulture);
            }
        }


        public static string strCancel {
            get {
                return ResourceManager.GetString("strCancel", resourceCulture);
            }
        }


        public static string strChange {
            get {
                return ResourceManager.GetString("strChange", resourceCulture);
            }
        }


        public static string strChanged {
            get {
                return ResourceManager.GetString("strChanged", resourceCulture);
            }
        }


        public static string strClose {
            get {
                return ResourceManager.GetString("strClose", resourceCulture);
            }
        }


        public static string strComplexParameter {
            get {
                return ResourceManager.GetString("strComplexParameter", resourceCulture);
            }
        }


        public static string strCurrentValue {
            get {
                return ResourceManager.GetString("strCurrentValue", resourceCulture);
            }
        }


        public static string strError {
            get {
                return ResourceManager.GetString("strError", resourceCulture);
            }
        }


        public static string strFalse {
            get {
                return ResourceManager.GetString("strFalse", resourceCulture);
            }
        }


        public static string strFamily {
            get {
                return ResourceManager.GetString("strFamily", resourceCulture);
            }
        }


        public static string strInconsistent {
            get {
                return ResourceManager.GetString("strInconsistent", resourceCulture);
            }
        }


        public static string strInformation {
            get {
                return ResourceManager.GetString("strInformation", resourceCulture);
            }
        }


        public static string strInvalid {
            get {
                return ResourceManager.GetString("strInvalid", resourceCulture);
            }
        }


        public static string strMax {
            get {
                return ResourceManager.GetString("strMax", resourceCulture);
            }
        }


        public static string strMaximumLimitValue {
            get {
                return ResourceManager.GetString("strMaximumLimitValue", resourceCulture);
            }
        }


        public static string strMid {
            get {
                return ResourceManager.GetString("strMid", resourceCulture);
            }
        }


        public static string strMin {
            get {
                return ResourceManager.GetString("strMin", resourceCulture);
            }
        }


        public static string strMinimumLimitValue {
            get {
                return ResourceManager.GetString("strMinimumLimitValue", resourceCulture);
            }
        }


        public static string strMore {
            get {
                return ResourceManager.GetString("strMore", resourceCulture);
            }
        }


        public static string strNA {
            get {
                return ResourceManager.GetString("strNA", resourceCulture);
            }
        }


        public static string strNewValue {
            get {
                return ResourceManager.GetString("strNewValue", resourceCulture);
            }
        }


        public static string strNo {
            get {
                return ResourceManager.GetString("strNo", resourceCulture);
            }
        }


        public static string strNoParameterDependencies {
            get {
                return ResourceManager.GetString("strNoParameterDependencies", resourceCulture);
            }
        }


        public static string strOk {
            get {
                return ResourceManager.GetString("strOk", resourceCulture);
            }
        }


        public static string strOldValue {
            get {
                return ResourceManager.GetString("strOldValue", resourceCulture);
            }
        }


        public static string strOutOfRange {
            get {
                return ResourceManager.GetString("strOutOfRange", resourceCulture);
            }
        }


        public static string strParametersCount {
            get {
                return ResourceManager.GetString("strParametersCount", resourceCulture);
            }
        }


        public static string strParametersCountSingle {
            get {
                return ResourceManager.GetString("strParametersCountSingle", resourceCulture);
            }
        }


        public static string strParametersCountZero {
            get {
                return ResourceManager.GetString("strParametersCountZero", resourceCulture);
            }
        }


        public static string strParameterTypeConfiguration {
            get {
                return ResourceManager.GetString("strParameterTypeConfiguration", resourceCulture);
            }
        }


        public static string strParameterTypeCustomer {
            get {
                return ResourceManager.GetString("strParameterTypeCustomer", resourceCulture);
            }
        }


        public static string strParameterTypeLog {
            get {
                return ResourceManager.GetString("strParameterTypeLog", resourceCulture);
            }
        }


        public static string strParameterTypeVehicle {
            get {
                return ResourceManager.GetString("strParameterTypeVehicle", resourceCulture);
            }
        }


        public static string strPosition {
            get {
                return ResourceManager.GetString("strPosition", resourceCulture);
            }
        }


        public static string strQuestion {
            get {
                return ResourceManager.GetString("strQuestion", resourceCulture);
            }
        }


        public static string strReadOnly {
            get {
                return ResourceManager.GetString("strReadOnly", resourceCulture);
            }
        }


        public static string strSelectedParameters {
            get {
                return ResourceManager.GetString("strSelectedParameters", resourceCulture);
            }
        }


        public static string strStoreValues {
            get {
                return ResourceManager.GetString("strStoreValues", resourceCulture);
            }
        }


        public static string strStoreValues_Tip {
            get {
                return ResourceManager.GetString("strStoreValues_Tip", resourceCulture);
            }
        }


        public static string strTrue {
            get {
                return ResourceManager.GetString("strTrue", resourceCulture);
            }
        }


        public static string strType {
            get {
                return ResourceManager.GetString("strType", resourceCulture);
            }
        }


        public static string strWarning {
            get {
                return ResourceManager.GetString("strWarning", resourceCulture);
            }
        }


        public static string strYes {
            get {
                return ResourceManager.GetString("strYes", resourceCulture);
            }
        }
    }
}
