//------------------------------------------------------------------------------
// Strongly-typed resource class for UiTexts.resx (the texts the views, presenters and
// domain managers of this part read as UiTexts.*).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ProductIdentification.Ui.Common.Resources {
    using System;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UiTexts {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal UiTexts() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.ProductIdentification.Ui.Common.Resources.UiTexts", typeof(UiTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Looks up a localized string similar to Find.
        /// </summary>
        public static string fcnFind {
            get { return ResourceManager.GetString("fcnFind", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string fcnOk {
            get { return ResourceManager.GetString("fcnOk", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Campaign.
        /// </summary>
        public static string hdrCampaign {
            get { return ResourceManager.GetString("hdrCampaign", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Campaign id.
        /// </summary>
        public static string hdrCampaignID {
            get { return ResourceManager.GetString("hdrCampaignID", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change chassis id.
        /// </summary>
        public static string hdrChangeChassisId {
            get { return ResourceManager.GetString("hdrChangeChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id conflict.
        /// </summary>
        public static string hdrChassisIdConflict {
            get { return ResourceManager.GetString("hdrChassisIdConflict", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id conflict - empty chassis id.
        /// </summary>
        public static string hdrChassisIdConflict_EmptyChassisID {
            get { return ResourceManager.GetString("hdrChassisIdConflict_EmptyChassisID", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Control unit information {0}.
        /// </summary>
        public static string hdrControlUnitInformation {
            get { return ResourceManager.GetString("hdrControlUnitInformation", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string hdrDescription {
            get { return ResourceManager.GetString("hdrDescription", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Hardware.
        /// </summary>
        public static string hdrHardware {
            get { return ResourceManager.GetString("hdrHardware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identify product.
        /// </summary>
        public static string hdrIdentifyProduct {
            get { return ResourceManager.GetString("hdrIdentifyProduct", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lock information.
        /// </summary>
        public static string hdrLockInformation {
            get { return ResourceManager.GetString("hdrLockInformation", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Missing mandatory data.
        /// </summary>
        public static string hdrMissingMandatoryData {
            get { return ResourceManager.GetString("hdrMissingMandatoryData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node information - information.
        /// </summary>
        public static string hdrNodeInformation_information {
            get { return ResourceManager.GetString("hdrNodeInformation_information", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node information - locked nodes.
        /// </summary>
        public static string hdrNodeInformation_lockedNodes {
            get { return ResourceManager.GetString("hdrNodeInformation_lockedNodes", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node information - mismatch.
        /// </summary>
        public static string hdrNodeInformation_mismatch {
            get { return ResourceManager.GetString("hdrNodeInformation_mismatch", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product selected {0}.
        /// </summary>
        public static string hdrProductSelected {
            get { return ResourceManager.GetString("hdrProductSelected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recall pending software download failed.
        /// </summary>
        public static string hdrRecallPendingSoftwareDownloadFailed {
            get { return ResourceManager.GetString("hdrRecallPendingSoftwareDownloadFailed", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Software.
        /// </summary>
        public static string hdrSoftware {
            get { return ResourceManager.GetString("hdrSoftware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sub hardware.
        /// </summary>
        public static string hdrSubHardware {
            get { return ResourceManager.GetString("hdrSubHardware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product connected - not selected - tip.
        /// </summary>
        public static string imgProductConnected_NotSelected_Tip {
            get { return ResourceManager.GetString("imgProductConnected_NotSelected_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product connected - tip.
        /// </summary>
        public static string imgProductConnected_Tip {
            get { return ResourceManager.GetString("imgProductConnected_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product disconnected - ignition - tip.
        /// </summary>
        public static string imgProductDisconnected_Ignition_Tip {
            get { return ResourceManager.GetString("imgProductDisconnected_Ignition_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product disconnected - tip.
        /// </summary>
        public static string imgProductDisconnected_Tip {
            get { return ResourceManager.GetString("imgProductDisconnected_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product disconnected - unexpected - tip.
        /// </summary>
        public static string imgProductDisconnected_Unexpected_Tip {
            get { return ResourceManager.GetString("imgProductDisconnected_Unexpected_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id.
        /// </summary>
        public static string lblChassisId {
            get { return ResourceManager.GetString("lblChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis number.
        /// </summary>
        public static string lblChassisNumber {
            get { return ResourceManager.GetString("lblChassisNumber", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Registration number.
        /// </summary>
        public static string lblRegistrationNumber {
            get { return ResourceManager.GetString("lblRegistrationNumber", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial number.
        /// </summary>
        public static string lblSerialNumber {
            get { return ResourceManager.GetString("lblSerialNumber", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Use current chassis id {0}.
        /// </summary>
        public static string lblUseCurrentChassisId {
            get { return ResourceManager.GetString("lblUseCurrentChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Vin.
        /// </summary>
        public static string lblVin {
            get { return ResourceManager.GetString("lblVin", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Work order.
        /// </summary>
        public static string lblWorkOrder {
            get { return ResourceManager.GetString("lblWorkOrder", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter no support iso protocol.
        /// </summary>
        public static string msgAdapterNoSupportISOProtocol {
            get { return ResourceManager.GetString("msgAdapterNoSupportISOProtocol", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter no support iso protocol - hdr.
        /// </summary>
        public static string msgAdapterNoSupportISOProtocol_Hdr {
            get { return ResourceManager.GetString("msgAdapterNoSupportISOProtocol_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter not connected.
        /// </summary>
        public static string msgAdapterNotConnected {
            get { return ResourceManager.GetString("msgAdapterNotConnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter not connected - diagnose.
        /// </summary>
        public static string msgAdapterNotConnected_Diagnose {
            get { return ResourceManager.GetString("msgAdapterNotConnected_Diagnose", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter not connected - diagnose question.
        /// </summary>
        public static string msgAdapterNotConnected_DiagnoseQuestion {
            get { return ResourceManager.GetString("msgAdapterNotConnected_DiagnoseQuestion", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter not connected - diagnose question - hdr.
        /// </summary>
        public static string msgAdapterNotConnected_DiagnoseQuestion_Hdr {
            get { return ResourceManager.GetString("msgAdapterNotConnected_DiagnoseQuestion_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter not connected - diagnose - hdr.
        /// </summary>
        public static string msgAdapterNotConnected_Diagnose_Hdr {
            get { return ResourceManager.GetString("msgAdapterNotConnected_Diagnose_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Adapter not connected - hdr.
        /// </summary>
        public static string msgAdapterNotConnected_Hdr {
            get { return ResourceManager.GetString("msgAdapterNotConnected_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Campaign - not available.
        /// </summary>
        public static string msgCampaign_NotAvailable {
            get { return ResourceManager.GetString("msgCampaign_NotAvailable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Campaign - refresh.
        /// </summary>
        public static string msgCampaign_refresh {
            get { return ResourceManager.GetString("msgCampaign_refresh", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Central data download failed.
        /// </summary>
        public static string msgCentralDataDownloadFailed {
            get { return ResourceManager.GetString("msgCentralDataDownloadFailed", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Central data retrieved.
        /// </summary>
        public static string msgCentralDataRetrieved {
            get { return ResourceManager.GetString("msgCentralDataRetrieved", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Central system disturbance.
        /// </summary>
        public static string msgCentralSystemDisturbance {
            get { return ResourceManager.GetString("msgCentralSystemDisturbance", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Central system disturbance - hdr.
        /// </summary>
        public static string msgCentralSystemDisturbance_hdr {
            get { return ResourceManager.GetString("msgCentralSystemDisturbance_hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change chassis id {0}.
        /// </summary>
        public static string msgChangeChassisId {
            get { return ResourceManager.GetString("msgChangeChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id conflict.
        /// </summary>
        public static string msgChassisIdConflict {
            get { return ResourceManager.GetString("msgChassisIdConflict", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id conflict - change chassis id.
        /// </summary>
        public static string msgChassisIdConflict_ChangeChassisId {
            get { return ResourceManager.GetString("msgChassisIdConflict_ChangeChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id conflict - change chassis id - developer.
        /// </summary>
        public static string msgChassisIdConflict_ChangeChassisId_Developer {
            get { return ResourceManager.GetString("msgChassisIdConflict_ChangeChassisId_Developer", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis id conflict - developer.
        /// </summary>
        public static string msgChassisIdConflict_Developer {
            get { return ResourceManager.GetString("msgChassisIdConflict_Developer", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis series not recognized.
        /// </summary>
        public static string msgChassisSeriesNotRecognized {
            get { return ResourceManager.GetString("msgChassisSeriesNotRecognized", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Chassis series not recognized - hdr.
        /// </summary>
        public static string msgChassisSeriesNotRecognized_Hdr {
            get { return ResourceManager.GetString("msgChassisSeriesNotRecognized_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication mode not fully supported details.
        /// </summary>
        public static string msgCommunicationModeNotFullySupportedDetails {
            get { return ResourceManager.GetString("msgCommunicationModeNotFullySupportedDetails", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication mode not fully supported details - hdr.
        /// </summary>
        public static string msgCommunicationModeNotFullySupportedDetails_Hdr {
            get { return ResourceManager.GetString("msgCommunicationModeNotFullySupportedDetails_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication unit connected {0}.
        /// </summary>
        public static string msgCommunicationUnitConnected {
            get { return ResourceManager.GetString("msgCommunicationUnitConnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication unit not connected {0}.
        /// </summary>
        public static string msgCommunicationUnitNotConnected {
            get { return ResourceManager.GetString("msgCommunicationUnitNotConnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication unit not supported {0}.
        /// </summary>
        public static string msgCommunicationUnitNotSupported {
            get { return ResourceManager.GetString("msgCommunicationUnitNotSupported", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication unit update driver details {0} {1}.
        /// </summary>
        public static string msgCommunicationUnitUpdateDriverDetails {
            get { return ResourceManager.GetString("msgCommunicationUnitUpdateDriverDetails", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication unit update driver details - hdr.
        /// </summary>
        public static string msgCommunicationUnitUpdateDriverDetails_Hdr {
            get { return ResourceManager.GetString("msgCommunicationUnitUpdateDriverDetails_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - nothing connected {0}.
        /// </summary>
        public static string msgConnectedProduct_NothingConnected {
            get { return ResourceManager.GetString("msgConnectedProduct_NothingConnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - nothing connected - key off {0}.
        /// </summary>
        public static string msgConnectedProduct_NothingConnected_KeyOff {
            get { return ResourceManager.GetString("msgConnectedProduct_NothingConnected_KeyOff", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - nothing connected - unexpected {0}.
        /// </summary>
        public static string msgConnectedProduct_NothingConnected_Unexpected {
            get { return ResourceManager.GetString("msgConnectedProduct_NothingConnected_Unexpected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - nothing selected {0}.
        /// </summary>
        public static string msgConnectedProduct_NothingSelected {
            get { return ResourceManager.GetString("msgConnectedProduct_NothingSelected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - nothing selected - unknown.
        /// </summary>
        public static string msgConnectedProduct_NothingSelected_Unknown {
            get { return ResourceManager.GetString("msgConnectedProduct_NothingSelected_Unknown", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - other selected {0}.
        /// </summary>
        public static string msgConnectedProduct_OtherSelected {
            get { return ResourceManager.GetString("msgConnectedProduct_OtherSelected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connected product - unknown selected.
        /// </summary>
        public static string msgConnectedProduct_UnknownSelected {
            get { return ResourceManager.GetString("msgConnectedProduct_UnknownSelected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current product - selected - connected {0}.
        /// </summary>
        public static string msgCurrentProduct_Selected_Connected {
            get { return ResourceManager.GetString("msgCurrentProduct_Selected_Connected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current product - selected - disconnected {0} {1}.
        /// </summary>
        public static string msgCurrentProduct_Selected_Disconnected {
            get { return ResourceManager.GetString("msgCurrentProduct_Selected_Disconnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current product - selected - key off {0}.
        /// </summary>
        public static string msgCurrentProduct_Selected_KeyOff {
            get { return ResourceManager.GetString("msgCurrentProduct_Selected_KeyOff", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current product - selected - lost unexpected {0}.
        /// </summary>
        public static string msgCurrentProduct_Selected_LostUnexpected {
            get { return ResourceManager.GetString("msgCurrentProduct_Selected_LostUnexpected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current version outdated.
        /// </summary>
        public static string msgCurrentVersionOutdated {
            get { return ResourceManager.GetString("msgCurrentVersionOutdated", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current version outdated - hdr.
        /// </summary>
        public static string msgCurrentVersionOutdated_Hdr {
            get { return ResourceManager.GetString("msgCurrentVersionOutdated_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do select product.
        /// </summary>
        public static string msgDoSelectProduct {
            get { return ResourceManager.GetString("msgDoSelectProduct", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Do select product - hdr.
        /// </summary>
        public static string msgDoSelectProduct_Hdr {
            get { return ResourceManager.GetString("msgDoSelectProduct_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Downloading.
        /// </summary>
        public static string msgDownloading {
            get { return ResourceManager.GetString("msgDownloading", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dtc viewer unavailable.
        /// </summary>
        public static string msgDtcViewerUnavailable {
            get { return ResourceManager.GetString("msgDtcViewerUnavailable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dtc viewer unavailable - hdr.
        /// </summary>
        public static string msgDtcViewerUnavailable_Hdr {
            get { return ResourceManager.GetString("msgDtcViewerUnavailable_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Electrical architecture not supported.
        /// </summary>
        public static string msgElectricalArchitectureNotSupported {
            get { return ResourceManager.GetString("msgElectricalArchitectureNotSupported", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Electrical architecture not supported - hdr.
        /// </summary>
        public static string msgElectricalArchitectureNotSupported_Hdr {
            get { return ResourceManager.GetString("msgElectricalArchitectureNotSupported_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to read product information.
        /// </summary>
        public static string msgFailedToReadProductInformation {
            get { return ResourceManager.GetString("msgFailedToReadProductInformation", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to read product information - hdr.
        /// </summary>
        public static string msgFailedToReadProductInformation_Hdr {
            get { return ResourceManager.GetString("msgFailedToReadProductInformation_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incompatible adapter firmware.
        /// </summary>
        public static string msgIncompatibleAdapterFirmware {
            get { return ResourceManager.GetString("msgIncompatibleAdapterFirmware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incompatible adapter firmware - hdr.
        /// </summary>
        public static string msgIncompatibleAdapterFirmware_Hdr {
            get { return ResourceManager.GetString("msgIncompatibleAdapterFirmware_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid chassis id.
        /// </summary>
        public static string msgInvalidChassisId {
            get { return ResourceManager.GetString("msgInvalidChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid reg number.
        /// </summary>
        public static string msgInvalidRegNumber {
            get { return ResourceManager.GetString("msgInvalidRegNumber", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locally stored central data.
        /// </summary>
        public static string msgLocallyStoredCentralData {
            get { return ResourceManager.GetString("msgLocallyStoredCentralData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locked nodes.
        /// </summary>
        public static string msgLockedNodes {
            get { return ResourceManager.GetString("msgLockedNodes", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locked nodes - hdr.
        /// </summary>
        public static string msgLockedNodes_Hdr {
            get { return ResourceManager.GetString("msgLockedNodes_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Logged data readout not started.
        /// </summary>
        public static string msgLoggedDataReadoutNotStarted {
            get { return ResourceManager.GetString("msgLoggedDataReadoutNotStarted", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lost connection to central systems.
        /// </summary>
        public static string msgLostConnectionToCentralSystems {
            get { return ResourceManager.GetString("msgLostConnectionToCentralSystems", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lost connection to central systems - hdr.
        /// </summary>
        public static string msgLostConnectionToCentralSystems_Hdr {
            get { return ResourceManager.GetString("msgLostConnectionToCentralSystems_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model not recognized.
        /// </summary>
        public static string msgModelNotRecognized {
            get { return ResourceManager.GetString("msgModelNotRecognized", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Model not recognized - hdr.
        /// </summary>
        public static string msgModelNotRecognized_Hdr {
            get { return ResourceManager.GetString("msgModelNotRecognized_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multi can support.
        /// </summary>
        public static string msgMultiCanSupport {
            get { return ResourceManager.GetString("msgMultiCanSupport", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Multi can support - hdr.
        /// </summary>
        public static string msgMultiCanSupport_Hdr {
            get { return ResourceManager.GetString("msgMultiCanSupport_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New major version available.
        /// </summary>
        public static string msgNewMajorVersionAvailable {
            get { return ResourceManager.GetString("msgNewMajorVersionAvailable", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to New major version available - hdr.
        /// </summary>
        public static string msgNewMajorVersionAvailable_Hdr {
            get { return ResourceManager.GetString("msgNewMajorVersionAvailable_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No central data retrieved.
        /// </summary>
        public static string msgNoCentralDataRetrieved {
            get { return ResourceManager.GetString("msgNoCentralDataRetrieved", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No communication with product key off.
        /// </summary>
        public static string msgNoCommunicationWithProductKeyOff {
            get { return ResourceManager.GetString("msgNoCommunicationWithProductKeyOff", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No communication with product unexpected.
        /// </summary>
        public static string msgNoCommunicationWithProductUnexpected {
            get { return ResourceManager.GetString("msgNoCommunicationWithProductUnexpected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No communication with product unexpected - retry question.
        /// </summary>
        public static string msgNoCommunicationWithProductUnexpected_RetryQuestion {
            get { return ResourceManager.GetString("msgNoCommunicationWithProductUnexpected_RetryQuestion", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No communication with product - hdr.
        /// </summary>
        public static string msgNoCommunicationWithProduct_hdr {
            get { return ResourceManager.GetString("msgNoCommunicationWithProduct_hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No localystored data.
        /// </summary>
        public static string msgNoLocalystoredData {
            get { return ResourceManager.GetString("msgNoLocalystoredData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No product selected.
        /// </summary>
        public static string msgNoProductSelected {
            get { return ResourceManager.GetString("msgNoProductSelected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node without chassis id.
        /// </summary>
        public static string msgNodeWithoutChassisId {
            get { return ResourceManager.GetString("msgNodeWithoutChassisId", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node without chassis id - hdr.
        /// </summary>
        public static string msgNodeWithoutChassisId_Hdr {
            get { return ResourceManager.GetString("msgNodeWithoutChassisId_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Partner not authorized.
        /// </summary>
        public static string msgPartnerNotAuthorized {
            get { return ResourceManager.GetString("msgPartnerNotAuthorized", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Partner not authorized - hdr.
        /// </summary>
        public static string msgPartnerNotAuthorized_Hdr {
            get { return ResourceManager.GetString("msgPartnerNotAuthorized_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product chassis mismatch.
        /// </summary>
        public static string msgProductChassisMismatch {
            get { return ResourceManager.GetString("msgProductChassisMismatch", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product chassis mismatch - dev.
        /// </summary>
        public static string msgProductChassisMismatch_DEV {
            get { return ResourceManager.GetString("msgProductChassisMismatch_DEV", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product chassis mismatch - empty chassis id.
        /// </summary>
        public static string msgProductChassisMismatch_EmptyChassisID {
            get { return ResourceManager.GetString("msgProductChassisMismatch_EmptyChassisID", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product chassis mismatch - empty chassis id - dev.
        /// </summary>
        public static string msgProductChassisMismatch_EmptyChassisID_DEV {
            get { return ResourceManager.GetString("msgProductChassisMismatch_EmptyChassisID_DEV", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product chassis - empty chassis id.
        /// </summary>
        public static string msgProductChassis_EmptyChassisID {
            get { return ResourceManager.GetString("msgProductChassis_EmptyChassisID", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data.
        /// </summary>
        public static string msgProductData {
            get { return ResourceManager.GetString("msgProductData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - cached central data.
        /// </summary>
        public static string msgProductDataMismatch_CachedCentralData {
            get { return ResourceManager.GetString("msgProductDataMismatch_CachedCentralData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - cached product data.
        /// </summary>
        public static string msgProductDataMismatch_CachedProductData {
            get { return ResourceManager.GetString("msgProductDataMismatch_CachedProductData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - central system node missing.
        /// </summary>
        public static string msgProductDataMismatch_CentralSystemNodeMissing {
            get { return ResourceManager.GetString("msgProductDataMismatch_CentralSystemNodeMissing", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - central system sub hardware missing.
        /// </summary>
        public static string msgProductDataMismatch_CentralSystemSubHardwareMissing {
            get { return ResourceManager.GetString("msgProductDataMismatch_CentralSystemSubHardwareMissing", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - control unit information.
        /// </summary>
        public static string msgProductDataMismatch_ControlUnitInformation {
            get { return ResourceManager.GetString("msgProductDataMismatch_ControlUnitInformation", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - details concaternate {0}.
        /// </summary>
        public static string msgProductDataMismatch_DetailsConcaternate {
            get { return ResourceManager.GetString("msgProductDataMismatch_DetailsConcaternate", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - details concaternate tea2 {0}.
        /// </summary>
        public static string msgProductDataMismatch_DetailsConcaternateTEA2 {
            get { return ResourceManager.GetString("msgProductDataMismatch_DetailsConcaternateTEA2", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - hardware.
        /// </summary>
        public static string msgProductDataMismatch_Hardware {
            get { return ResourceManager.GetString("msgProductDataMismatch_Hardware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - primary boot loader not supported.
        /// </summary>
        public static string msgProductDataMismatch_PrimaryBootLoaderNotSupported {
            get { return ResourceManager.GetString("msgProductDataMismatch_PrimaryBootLoaderNotSupported", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - product node locked.
        /// </summary>
        public static string msgProductDataMismatch_ProductNodeLocked {
            get { return ResourceManager.GetString("msgProductDataMismatch_ProductNodeLocked", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - product node missing.
        /// </summary>
        public static string msgProductDataMismatch_ProductNodeMissing {
            get { return ResourceManager.GetString("msgProductDataMismatch_ProductNodeMissing", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - product sub hardware missing.
        /// </summary>
        public static string msgProductDataMismatch_ProductSubHardwareMissing {
            get { return ResourceManager.GetString("msgProductDataMismatch_ProductSubHardwareMissing", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - software.
        /// </summary>
        public static string msgProductDataMismatch_Software {
            get { return ResourceManager.GetString("msgProductDataMismatch_Software", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data mismatch - sub hardware.
        /// </summary>
        public static string msgProductDataMismatch_SubHardware {
            get { return ResourceManager.GetString("msgProductDataMismatch_SubHardware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data retrieved.
        /// </summary>
        public static string msgProductDataRetrieved {
            get { return ResourceManager.GetString("msgProductDataRetrieved", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product diff.
        /// </summary>
        public static string msgProductDiff {
            get { return ResourceManager.GetString("msgProductDiff", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product diff - hdr.
        /// </summary>
        public static string msgProductDiff_Hdr {
            get { return ResourceManager.GetString("msgProductDiff_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product not connected.
        /// </summary>
        public static string msgProductNotConnected {
            get { return ResourceManager.GetString("msgProductNotConnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product not connected - hdr.
        /// </summary>
        public static string msgProductNotConnected_Hdr {
            get { return ResourceManager.GetString("msgProductNotConnected_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Provide missing mandatory data.
        /// </summary>
        public static string msgProvideMissingMandatoryData {
            get { return ResourceManager.GetString("msgProvideMissingMandatoryData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Recall pending software download failed.
        /// </summary>
        public static string msgRecallPendingSoftwareDownloadFailed {
            get { return ResourceManager.GetString("msgRecallPendingSoftwareDownloadFailed", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh central data all recent products.
        /// </summary>
        public static string msgRefreshCentralDataAllRecentProducts {
            get { return ResourceManager.GetString("msgRefreshCentralDataAllRecentProducts", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refresh central data all recent products - hdr.
        /// </summary>
        public static string msgRefreshCentralDataAllRecentProducts_Hdr {
            get { return ResourceManager.GetString("msgRefreshCentralDataAllRecentProducts_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reg number conflict {0}.
        /// </summary>
        public static string msgRegNumberConflict {
            get { return ResourceManager.GetString("msgRegNumberConflict", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove selected product from recently selected.
        /// </summary>
        public static string msgRemoveSelectedProductFromRecentlySelected {
            get { return ResourceManager.GetString("msgRemoveSelectedProductFromRecentlySelected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove selected product from recently selected - hdr.
        /// </summary>
        public static string msgRemoveSelectedProductFromRecentlySelected_Hdr {
            get { return ResourceManager.GetString("msgRemoveSelectedProductFromRecentlySelected_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Smart cable connected.
        /// </summary>
        public static string msgSmartCableConnected {
            get { return ResourceManager.GetString("msgSmartCableConnected", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Software not supported.
        /// </summary>
        public static string msgSoftwareNotSupported {
            get { return ResourceManager.GetString("msgSoftwareNotSupported", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status product mismatch.
        /// </summary>
        public static string msgStatusProductMismatch {
            get { return ResourceManager.GetString("msgStatusProductMismatch", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status product mismatch - tip.
        /// </summary>
        public static string msgStatusProductMismatch_Tip {
            get { return ResourceManager.GetString("msgStatusProductMismatch_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status product mismatch - info.
        /// </summary>
        public static string msgStatusProductMismatch_info {
            get { return ResourceManager.GetString("msgStatusProductMismatch_info", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status product mismatch - info - tip.
        /// </summary>
        public static string msgStatusProductMismatch_info_Tip {
            get { return ResourceManager.GetString("msgStatusProductMismatch_info_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status product mismatch - only locked nodes.
        /// </summary>
        public static string msgStatusProductMismatch_onlyLockedNodes {
            get { return ResourceManager.GetString("msgStatusProductMismatch_onlyLockedNodes", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status product mismatch - only locked nodes - tip.
        /// </summary>
        public static string msgStatusProductMismatch_onlyLockedNodes_Tip {
            get { return ResourceManager.GetString("msgStatusProductMismatch_onlyLockedNodes_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tech tool has recovered from an unexpected shutdown - hdr.
        /// </summary>
        public static string msgTechToolHasRecoveredFromAnUnexpectedShutdown_Hdr {
            get { return ResourceManager.GetString("msgTechToolHasRecoveredFromAnUnexpectedShutdown_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unreliable central data.
        /// </summary>
        public static string msgUnreliableCentralData {
            get { return ResourceManager.GetString("msgUnreliableCentralData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unreliable central data - hdr.
        /// </summary>
        public static string msgUnreliableCentralData_Hdr {
            get { return ResourceManager.GetString("msgUnreliableCentralData_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for fixtures.
        /// </summary>
        public static string msgUserNotAuthorizedForFixtures {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForFixtures", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for fixtures - hdr.
        /// </summary>
        public static string msgUserNotAuthorizedForFixtures_Hdr {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForFixtures_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for product.
        /// </summary>
        public static string msgUserNotAuthorizedForProduct {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProduct", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for product id type.
        /// </summary>
        public static string msgUserNotAuthorizedForProductIdType {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProductIdType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for product type.
        /// </summary>
        public static string msgUserNotAuthorizedForProductType {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProductType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for product type id - hdr.
        /// </summary>
        public static string msgUserNotAuthorizedForProductTypeId_Hdr {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProductTypeId_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for product type - hdr.
        /// </summary>
        public static string msgUserNotAuthorizedForProductType_Hdr {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProductType_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for product - hdr.
        /// </summary>
        public static string msgUserNotAuthorizedForProduct_Hdr {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProduct_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for products.
        /// </summary>
        public static string msgUserNotAuthorizedForProducts {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProducts", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for products - hdr.
        /// </summary>
        public static string msgUserNotAuthorizedForProducts_Hdr {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForProducts_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for rmi product.
        /// </summary>
        public static string msgUserNotAuthorizedForRMIProduct {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForRMIProduct", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to User not authorized for rmi product - hdr.
        /// </summary>
        public static string msgUserNotAuthorizedForRMIProduct_Hdr {
            get { return ResourceManager.GetString("msgUserNotAuthorizedForRMIProduct_Hdr", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Accessory kit.
        /// </summary>
        public static string strAccessoryKit {
            get { return ResourceManager.GetString("strAccessoryKit", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change language.
        /// </summary>
        public static string strChangeLanguage {
            get { return ResourceManager.GetString("strChangeLanguage", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection type bluetooth.
        /// </summary>
        public static string strConnectionTypeBluetooth {
            get { return ResourceManager.GetString("strConnectionTypeBluetooth", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection type other.
        /// </summary>
        public static string strConnectionTypeOther {
            get { return ResourceManager.GetString("strConnectionTypeOther", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection type usb.
        /// </summary>
        public static string strConnectionTypeUsb {
            get { return ResourceManager.GetString("strConnectionTypeUsb", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection type wlan.
        /// </summary>
        public static string strConnectionTypeWlan {
            get { return ResourceManager.GetString("strConnectionTypeWlan", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Design update.
        /// </summary>
        public static string strDesignUpdate {
            get { return ResourceManager.GetString("strDesignUpdate", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string strError {
            get { return ResourceManager.GetString("strError", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Family.
        /// </summary>
        public static string strFamily {
            get { return ResourceManager.GetString("strFamily", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Information.
        /// </summary>
        public static string strInformation {
            get { return ResourceManager.GetString("strInformation", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid.
        /// </summary>
        public static string strInvalid {
            get { return ResourceManager.GetString("strInvalid", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mid.
        /// </summary>
        public static string strMid {
            get { return ResourceManager.GetString("strMid", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        public static string strPosition {
            get { return ResourceManager.GetString("strPosition", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product.
        /// </summary>
        public static string strProduct {
            get { return ResourceManager.GetString("strProduct", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reload software.
        /// </summary>
        public static string strReloadSoftware {
            get { return ResourceManager.GetString("strReloadSoftware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Replace hardware.
        /// </summary>
        public static string strReplaceHardware {
            get { return ResourceManager.GetString("strReplaceHardware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Replace hardware step2.
        /// </summary>
        public static string strReplaceHardwareStep2 {
            get { return ResourceManager.GetString("strReplaceHardwareStep2", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Service kit.
        /// </summary>
        public static string strServiceKit {
            get { return ResourceManager.GetString("strServiceKit", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status icon - alert - tip.
        /// </summary>
        public static string strStatusIcon_Alert_Tip {
            get { return ResourceManager.GetString("strStatusIcon_Alert_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status icon - information - tip.
        /// </summary>
        public static string strStatusIcon_Information_Tip {
            get { return ResourceManager.GetString("strStatusIcon_Information_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status icon - nok - tip.
        /// </summary>
        public static string strStatusIcon_NOK_Tip {
            get { return ResourceManager.GetString("strStatusIcon_NOK_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status icon - negative - tip.
        /// </summary>
        public static string strStatusIcon_Negative_Tip {
            get { return ResourceManager.GetString("strStatusIcon_Negative_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status icon - ok - tip.
        /// </summary>
        public static string strStatusIcon_OK_Tip {
            get { return ResourceManager.GetString("strStatusIcon_OK_Tip", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Synchronize control unit data.
        /// </summary>
        public static string strSynchronizeControlUnitData {
            get { return ResourceManager.GetString("strSynchronizeControlUnitData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string strType {
            get { return ResourceManager.GetString("strType", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown node name.
        /// </summary>
        public static string strUnknownNodeName {
            get { return ResourceManager.GetString("strUnknownNodeName", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update software.
        /// </summary>
        public static string strUpdateSoftware {
            get { return ResourceManager.GetString("strUpdateSoftware", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warehouse.
        /// </summary>
        public static string strWarehouse {
            get { return ResourceManager.GetString("strWarehouse", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string strWarning {
            get { return ResourceManager.GetString("strWarning", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Work order notes.
        /// </summary>
        public static string strWorkOrderNotes {
            get { return ResourceManager.GetString("strWorkOrderNotes", resourceCulture); }
        }
    
        /// <summary>
        ///   Looks up a localized string similar to Reading architecture.
        /// </summary>
        public static string strReadingArchitecture {
            get { return ResourceManager.GetString("strReadingArchitecture", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading control units.
        /// </summary>
        public static string strReadingControlUnits {
            get { return ResourceManager.GetString("strReadingControlUnits", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading parameters.
        /// </summary>
        public static string strReadingParameters {
            get { return ResourceManager.GetString("strReadingParameters", resourceCulture); }
        }
    
        /// <summary>
        ///   Looks up a localized string similar to Recently selected products.
        /// </summary>
        public static string hdrRecentlySelectedProducts {
            get { return ResourceManager.GetString("hdrRecentlySelectedProducts", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Work order number.
        /// </summary>
        public static string hdrWorkOrderNumber {
            get { return ResourceManager.GetString("hdrWorkOrderNumber", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reading product data....
        /// </summary>
        public static string msgReadingProductData {
            get { return ResourceManager.GetString("msgReadingProductData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product data.
        /// </summary>
        public static string msgReadingProductData_Hdr {
            get { return ResourceManager.GetString("msgReadingProductData_Hdr", resourceCulture); }
        }
    
        /// <summary>
        ///   Looks up a localized string similar to Battery voltage {0}.
        /// </summary>
        public static string strBatteryVoltage {
            get { return ResourceManager.GetString("strBatteryVoltage", resourceCulture); }
        }
    }
}
