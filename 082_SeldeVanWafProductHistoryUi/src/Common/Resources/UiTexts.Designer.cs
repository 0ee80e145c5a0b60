//------------------------------------------------------------------------------
// The product history UI's texts (UiTexts.resx beside this file); Texts reads the same resources by name.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Resources {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiTexts {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal UiTexts() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.ProductHistory.Ui.Common.Resources.UiTexts", typeof(UiTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Details ({0}).
        /// </summary>
        public static string fcnWorkSessionImportExpand {
            get {
                return ResourceManager.GetString("fcnWorkSessionImportExpand", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Control unit information.
        /// </summary>
        public static string hdrControlUnitInformation {
            get {
                return ResourceManager.GetString("hdrControlUnitInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Corrupted tasks.
        /// </summary>
        public static string hdrCorruptedTasks {
            get {
                return ResourceManager.GetString("hdrCorruptedTasks", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Export failed.
        /// </summary>
        public static string hdrExportFailed {
            get {
                return ResourceManager.GetString("hdrExportFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Export succeeded.
        /// </summary>
        public static string hdrExportSucceeded {
            get {
                return ResourceManager.GetString("hdrExportSucceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import failed.
        /// </summary>
        public static string hdrImportFailed {
            get {
                return ResourceManager.GetString("hdrImportFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import succeeded.
        /// </summary>
        public static string hdrImportSucceeded {
            get {
                return ResourceManager.GetString("hdrImportSucceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stored parameter values.
        /// </summary>
        public static string hdrStoredParameterValues {
            get {
                return ResourceManager.GetString("hdrStoredParameterValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to After.
        /// </summary>
        public static string hdrSwdlAfter {
            get {
                return ResourceManager.GetString("hdrSwdlAfter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Before.
        /// </summary>
        public static string hdrSwdlBefore {
            get {
                return ResourceManager.GetString("hdrSwdlBefore", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string hdrValue {
            get {
                return ResourceManager.GetString("hdrValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        public static string strActive {
            get {
                return ResourceManager.GetString("strActive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string strAll {
            get {
                return ResourceManager.GetString("strAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Basic exchange and update.
        /// </summary>
        public static string strBasicExchangeAndUpdate {
            get {
                return ResourceManager.GetString("strBasicExchangeAndUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Basic exchange only.
        /// </summary>
        public static string strBasicExchangeOnly {
            get {
                return ResourceManager.GetString("strBasicExchangeOnly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string strCancelled_Tip {
            get {
                return ResourceManager.GetString("strCancelled_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current work (started {0}).
        /// </summary>
        public static string strCurrentWork {
            get {
                return ResourceManager.GetString("strCurrentWork", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Date ({0}).
        /// </summary>
        public static string strDate_Tip {
            get {
                return ResourceManager.GetString("strDate_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Performed.
        /// </summary>
        public static string strDefault_Tip {
            get {
                return ResourceManager.GetString("strDefault_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DTC clean-up.
        /// </summary>
        public static string strDtcCleanUp {
            get {
                return ResourceManager.GetString("strDtcCleanUp", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DTC readout.
        /// </summary>
        public static string strDtcReadOut {
            get {
                return ResourceManager.GetString("strDtcReadOut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ECU information (generic).
        /// </summary>
        public static string strEcuInfoGeneric {
            get {
                return ResourceManager.GetString("strEcuInfoGeneric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ECU information.
        /// </summary>
        public static string strEcuInformation {
            get {
                return ResourceManager.GetString("strEcuInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Exchange and accept.
        /// </summary>
        public static string strExchangeAndAccept {
            get {
                return ResourceManager.GetString("strExchangeAndAccept", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The product history could not be exported..
        /// </summary>
        public static string strExportFailed {
            get {
                return ResourceManager.GetString("strExportFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The product history has been exported..
        /// </summary>
        public static string strExportSucceeded {
            get {
                return ResourceManager.GetString("strExportSucceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Freeze frames.
        /// </summary>
        public static string strFreezeFrames {
            get {
                return ResourceManager.GetString("strFreezeFrames", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to General notes (read).
        /// </summary>
        public static string strGeneralNotesR {
            get {
                return ResourceManager.GetString("strGeneralNotesR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to General notes.
        /// </summary>
        public static string strGeneralNotesW {
            get {
                return ResourceManager.GetString("strGeneralNotesW", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hardware history.
        /// </summary>
        public static string strHardwareHistory {
            get {
                return ResourceManager.GetString("strHardwareHistory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication error..
        /// </summary>
        public static string strImportCommunicationError {
            get {
                return ResourceManager.GetString("strImportCommunicationError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The files could not be imported..
        /// </summary>
        public static string strImportFailed {
            get {
                return ResourceManager.GetString("strImportFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file is not a valid product history file..
        /// </summary>
        public static string strImportFileError {
            get {
                return ResourceManager.GetString("strImportFileError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The file is missing..
        /// </summary>
        public static string strImportMissingFileError {
            get {
                return ResourceManager.GetString("strImportMissingFileError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The imported work session belongs to another chassis ID..
        /// </summary>
        public static string strImportOtherChassisIdWarning {
            get {
                return ResourceManager.GetString("strImportOtherChassisIdWarning", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The files have been imported..
        /// </summary>
        public static string strImportSucceeded {
            get {
                return ResourceManager.GetString("strImportSucceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The VCADS Pro job cards could not be imported..
        /// </summary>
        public static string strImportVcadsError {
            get {
                return ResourceManager.GetString("strImportVcadsError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inactive.
        /// </summary>
        public static string strInactive {
            get {
                return ResourceManager.GetString("strInactive", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        public static string strInvalid {
            get {
                return ResourceManager.GetString("strInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to mi.
        /// </summary>
        public static string strMile {
            get {
                return ResourceManager.GetString("strMile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string strNo {
            get {
                return ResourceManager.GetString("strNo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No fault found.
        /// </summary>
        public static string strNoFaultFound_Tip {
            get {
                return ResourceManager.GetString("strNoFaultFound_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node template.
        /// </summary>
        public static string strNodeTemplate {
            get {
                return ResourceManager.GetString("strNodeTemplate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string strNone {
            get {
                return ResourceManager.GetString("strNone", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string strOperationCancelled {
            get {
                return ResourceManager.GetString("strOperationCancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string strOperationFailed {
            get {
                return ResourceManager.GetString("strOperationFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passed.
        /// </summary>
        public static string strOperationPassed {
            get {
                return ResourceManager.GetString("strOperationPassed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cancelled.
        /// </summary>
        public static string strOperationStatus_Cancelled {
            get {
                return ResourceManager.GetString("strOperationStatus_Cancelled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Performed.
        /// </summary>
        public static string strOperationStatus_Default {
            get {
                return ResourceManager.GetString("strOperationStatus_Default", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        public static string strOperationStatus_Fail {
            get {
                return ResourceManager.GetString("strOperationStatus_Fail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No fault found.
        /// </summary>
        public static string strOperationStatus_NoFaultFound {
            get {
                return ResourceManager.GetString("strOperationStatus_NoFaultFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passed.
        /// </summary>
        public static string strOperationStatus_Pass {
            get {
                return ResourceManager.GetString("strOperationStatus_Pass", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string strOperationStatus_Unknown {
            get {
                return ResourceManager.GetString("strOperationStatus_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verification failed.
        /// </summary>
        public static string strOperationStatus_VerifyFail {
            get {
                return ResourceManager.GetString("strOperationStatus_VerifyFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verification passed.
        /// </summary>
        public static string strOperationStatus_VerifyPass {
            get {
                return ResourceManager.GetString("strOperationStatus_VerifyPass", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verification unknown.
        /// </summary>
        public static string strOperationStatus_VerifyUnknown {
            get {
                return ResourceManager.GetString("strOperationStatus_VerifyUnknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passed.
        /// </summary>
        public static string strPass_Tip {
            get {
                return ResourceManager.GetString("strPass_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string strPending {
            get {
                return ResourceManager.GetString("strPending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RCD event.
        /// </summary>
        public static string strRcdEvent {
            get {
                return ResourceManager.GetString("strRcdEvent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading DTC.
        /// </summary>
        public static string strReadingDtc {
            get {
                return ResourceManager.GetString("strReadingDtc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Repair assist.
        /// </summary>
        public static string strRepairAssist {
            get {
                return ResourceManager.GetString("strRepairAssist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Repair in.
        /// </summary>
        public static string strRepairIn {
            get {
                return ResourceManager.GetString("strRepairIn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Repair out.
        /// </summary>
        public static string strRepairOut {
            get {
                return ResourceManager.GetString("strRepairOut", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} task types selected.
        /// </summary>
        public static string strSelectedTaskTypes {
            get {
                return ResourceManager.GetString("strSelectedTaskTypes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Automatic.
        /// </summary>
        public static string strSessionTypeAutomatic {
            get {
                return ResourceManager.GetString("strSessionTypeAutomatic", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manual, with chassis ID.
        /// </summary>
        public static string strSessionTypeManualWithChassisId {
            get {
                return ResourceManager.GetString("strSessionTypeManualWithChassisId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manual, with model name.
        /// </summary>
        public static string strSessionTypeManualWithModelName {
            get {
                return ResourceManager.GetString("strSessionTypeManualWithModelName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SGW mismatch.
        /// </summary>
        public static string strSgwMm {
            get {
                return ResourceManager.GetString("strSgwMm", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Software history.
        /// </summary>
        public static string strSoftwareHistory {
            get {
                return ResourceManager.GetString("strSoftwareHistory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stored parameters.
        /// </summary>
        public static string strStoredParameter {
            get {
                return ResourceManager.GetString("strStoredParameter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Stored parameter information.
        /// </summary>
        public static string strStoredParameterInformation {
            get {
                return ResourceManager.GetString("strStoredParameterInformation", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Added.
        /// </summary>
        public static string strSwdlAdded {
            get {
                return ResourceManager.GetString("strSwdlAdded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Removed.
        /// </summary>
        public static string strSwdlRemoved {
            get {
                return ResourceManager.GetString("strSwdlRemoved", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Symptom.
        /// </summary>
        public static string strSymptom {
            get {
                return ResourceManager.GetString("strSymptom", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        public static string strUnknown_Tip {
            get {
                return ResourceManager.GetString("strUnknown_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verification failed.
        /// </summary>
        public static string strVerifyFail_Tip {
            get {
                return ResourceManager.GetString("strVerifyFail_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verification passed.
        /// </summary>
        public static string strVerifyPass_Tip {
            get {
                return ResourceManager.GetString("strVerifyPass_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Verification unknown.
        /// </summary>
        public static string strVerifyUnknown_Tip {
            get {
                return ResourceManager.GetString("strVerifyUnknown_Tip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Voltage measurement.
        /// </summary>
        public static string strVoltageMeasurement {
            get {
                return ResourceManager.GetString("strVoltageMeasurement", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Work session {0}.
        /// </summary>
        public static string strWorkSession {
            get {
                return ResourceManager.GetString("strWorkSession", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not imported: {0}.
        /// </summary>
        public static string strWorkSessionImportError {
            get {
                return ResourceManager.GetString("strWorkSessionImportError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Imported.
        /// </summary>
        public static string strWorkSessionImportSuccess {
            get {
                return ResourceManager.GetString("strWorkSessionImportSuccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Yes.
        /// </summary>
        public static string strYes {
            get {
                return ResourceManager.GetString("strYes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to km.
        /// </summary>
        public static string strkilometer {
            get {
                return ResourceManager.GetString("strkilometer", resourceCulture);
            }
        }
    }
}
