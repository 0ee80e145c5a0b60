namespace SeldeVan.Waf.Settings.AdapterSettings.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class UwaAdapter {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UwaAdapter() {
        }
        
        /// <summary>
        ///   Returnerar den cachelagrade ResourceManager-instansen som används av denna klass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Settings.AdapterSettings.Resources.UwaAdapter", typeof(UwaAdapter).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter den aktuella trådens CurrentUICulture-egenskap för alla
        ///   resursuppslagningar som använder denna starkt skrivna resursklass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string fcnApply {
            get {
                return ResourceManager.GetString("fcnApply", resourceCulture);
            }
        }
        
        public static string fcnBrowse {
            get {
                return ResourceManager.GetString("fcnBrowse", resourceCulture);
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
        
        public static string fcnCommunicationTypeUsbAndAccessPoint {
            get {
                return ResourceManager.GetString("fcnCommunicationTypeUsbAndAccessPoint", resourceCulture);
            }
        }
        
        public static string fcnCommunicationTypeUsbAndDirectly {
            get {
                return ResourceManager.GetString("fcnCommunicationTypeUsbAndDirectly", resourceCulture);
            }
        }
        
        public static string fcnCommunicationTypeUsbOnly {
            get {
                return ResourceManager.GetString("fcnCommunicationTypeUsbOnly", resourceCulture);
            }
        }
        
        public static string fcnConfiguration {
            get {
                return ResourceManager.GetString("fcnConfiguration", resourceCulture);
            }
        }
        
        public static string fcnConfiguration_Tip {
            get {
                return ResourceManager.GetString("fcnConfiguration_Tip", resourceCulture);
            }
        }
        
        public static string fcnConfigurationMismatchOption1 {
            get {
                return ResourceManager.GetString("fcnConfigurationMismatchOption1", resourceCulture);
            }
        }
        
        public static string fcnConfigurationMismatchOption2 {
            get {
                return ResourceManager.GetString("fcnConfigurationMismatchOption2", resourceCulture);
            }
        }
        
        public static string fcnEraseErrorCodes {
            get {
                return ResourceManager.GetString("fcnEraseErrorCodes", resourceCulture);
            }
        }
        
        public static string fcnOk {
            get {
                return ResourceManager.GetString("fcnOk", resourceCulture);
            }
        }
        
        public static string fcnPreConfiguredUwaOption1 {
            get {
                return ResourceManager.GetString("fcnPreConfiguredUwaOption1", resourceCulture);
            }
        }
        
        public static string fcnPreConfiguredUwaOption2 {
            get {
                return ResourceManager.GetString("fcnPreConfiguredUwaOption2", resourceCulture);
            }
        }
        
        public static string fcnRemove {
            get {
                return ResourceManager.GetString("fcnRemove", resourceCulture);
            }
        }
        
        public static string fcnRemove_Tip {
            get {
                return ResourceManager.GetString("fcnRemove_Tip", resourceCulture);
            }
        }
        
        public static string fcnRestoreDefault {
            get {
                return ResourceManager.GetString("fcnRestoreDefault", resourceCulture);
            }
        }
        
        public static string fcnSave {
            get {
                return ResourceManager.GetString("fcnSave", resourceCulture);
            }
        }
        
        public static string fcnSecurityLevelRadius {
            get {
                return ResourceManager.GetString("fcnSecurityLevelRadius", resourceCulture);
            }
        }
        
        public static string fcnSecurityLevelRadiusDeleteCertificate {
            get {
                return ResourceManager.GetString("fcnSecurityLevelRadiusDeleteCertificate", resourceCulture);
            }
        }
        
        public static string fcnSecurityLevelWep {
            get {
                return ResourceManager.GetString("fcnSecurityLevelWep", resourceCulture);
            }
        }
        
        public static string fcnSecurityLevelWpa {
            get {
                return ResourceManager.GetString("fcnSecurityLevelWpa", resourceCulture);
            }
        }
        
        public static string fcnSignal {
            get {
                return ResourceManager.GetString("fcnSignal", resourceCulture);
            }
        }
        
        public static string fcnSignal_Tip {
            get {
                return ResourceManager.GetString("fcnSignal_Tip", resourceCulture);
            }
        }
        
        public static string fcnStatus {
            get {
                return ResourceManager.GetString("fcnStatus", resourceCulture);
            }
        }
        
        public static string fcnUpdateAttention {
            get {
                return ResourceManager.GetString("fcnUpdateAttention", resourceCulture);
            }
        }
        
        public static string fcnUpdateCondition1 {
            get {
                return ResourceManager.GetString("fcnUpdateCondition1", resourceCulture);
            }
        }
        
        public static string fcnUpdateCondition2 {
            get {
                return ResourceManager.GetString("fcnUpdateCondition2", resourceCulture);
            }
        }
        
        public static string fcnUpdateCondition3 {
            get {
                return ResourceManager.GetString("fcnUpdateCondition3", resourceCulture);
            }
        }
        
        public static string fcnUpdateCondition4 {
            get {
                return ResourceManager.GetString("fcnUpdateCondition4", resourceCulture);
            }
        }
        
        public static string fcnUpdateSoftware {
            get {
                return ResourceManager.GetString("fcnUpdateSoftware", resourceCulture);
            }
        }
        
        public static string fcnViewSettings {
            get {
                return ResourceManager.GetString("fcnViewSettings", resourceCulture);
            }
        }
        
        public static string fcnViewSettings_Tip {
            get {
                return ResourceManager.GetString("fcnViewSettings_Tip", resourceCulture);
            }
        }
        
        public static string hdrConfigurationFailed {
            get {
                return ResourceManager.GetString("hdrConfigurationFailed", resourceCulture);
            }
        }
        
        public static string hdrConfigurationWindow {
            get {
                return ResourceManager.GetString("hdrConfigurationWindow", resourceCulture);
            }
        }
        
        public static string hdrConfigurationWindowAccessPointTab {
            get {
                return ResourceManager.GetString("hdrConfigurationWindowAccessPointTab", resourceCulture);
            }
        }
        
        public static string hdrConfigurationWindowCommunication {
            get {
                return ResourceManager.GetString("hdrConfigurationWindowCommunication", resourceCulture);
            }
        }
        
        public static string hdrConfigurationWindowConfigurationTab {
            get {
                return ResourceManager.GetString("hdrConfigurationWindowConfigurationTab", resourceCulture);
            }
        }
        
        public static string hdrConfigurationWindowDirectTab {
            get {
                return ResourceManager.GetString("hdrConfigurationWindowDirectTab", resourceCulture);
            }
        }
        
        public static string hdrConfigurationWindowSecurityLevel {
            get {
                return ResourceManager.GetString("hdrConfigurationWindowSecurityLevel", resourceCulture);
            }
        }
        
        public static string hdrConfirmation {
            get {
                return ResourceManager.GetString("hdrConfirmation", resourceCulture);
            }
        }
        
        public static string hdrDirectClientSettings {
            get {
                return ResourceManager.GetString("hdrDirectClientSettings", resourceCulture);
            }
        }
        
        public static string hdrDirectCommunicationSettings {
            get {
                return ResourceManager.GetString("hdrDirectCommunicationSettings", resourceCulture);
            }
        }
        
        public static string hdrErrorCode {
            get {
                return ResourceManager.GetString("hdrErrorCode", resourceCulture);
            }
        }
        
        public static string hdrErrorCodeDescription {
            get {
                return ResourceManager.GetString("hdrErrorCodeDescription", resourceCulture);
            }
        }
        
        public static string hdrErrorCodes {
            get {
                return ResourceManager.GetString("hdrErrorCodes", resourceCulture);
            }
        }
        
        public static string hdrErrorCodeStatus {
            get {
                return ResourceManager.GetString("hdrErrorCodeStatus", resourceCulture);
            }
        }
        
        public static string hdrMissingUwaConfiguration {
            get {
                return ResourceManager.GetString("hdrMissingUwaConfiguration", resourceCulture);
            }
        }
        
        public static string hdrUpdateAttention {
            get {
                return ResourceManager.GetString("hdrUpdateAttention", resourceCulture);
            }
        }
        
        public static string hdrUpdateNeeded {
            get {
                return ResourceManager.GetString("hdrUpdateNeeded", resourceCulture);
            }
        }
        
        public static string hdrUwaConfigurationSaved {
            get {
                return ResourceManager.GetString("hdrUwaConfigurationSaved", resourceCulture);
            }
        }
        
        public static string hdrUwaDetailsPrefix {
            get {
                return ResourceManager.GetString("hdrUwaDetailsPrefix", resourceCulture);
            }
        }
        
        public static string hdrValidationError {
            get {
                return ResourceManager.GetString("hdrValidationError", resourceCulture);
            }
        }
        
        public static string hdrWarning {
            get {
                return ResourceManager.GetString("hdrWarning", resourceCulture);
            }
        }
        
        public static string lblChannel {
            get {
                return ResourceManager.GetString("lblChannel", resourceCulture);
            }
        }
        
        public static string lblClientIpNumber {
            get {
                return ResourceManager.GetString("lblClientIpNumber", resourceCulture);
            }
        }
        
        public static string lblCommunicationType {
            get {
                return ResourceManager.GetString("lblCommunicationType", resourceCulture);
            }
        }
        
        public static string lblConnectionType {
            get {
                return ResourceManager.GetString("lblConnectionType", resourceCulture);
            }
        }
        
        public static string lblDefaultGateway {
            get {
                return ResourceManager.GetString("lblDefaultGateway", resourceCulture);
            }
        }
        
        public static string lblDriverVersion {
            get {
                return ResourceManager.GetString("lblDriverVersion", resourceCulture);
            }
        }
        
        public static string lblHardwareVersion {
            get {
                return ResourceManager.GetString("lblHardwareVersion", resourceCulture);
            }
        }
        
        public static string lblIpNumber {
            get {
                return ResourceManager.GetString("lblIpNumber", resourceCulture);
            }
        }
        
        public static string lblMacAddress {
            get {
                return ResourceManager.GetString("lblMacAddress", resourceCulture);
            }
        }
        
        public static string lblMemorySpace {
            get {
                return ResourceManager.GetString("lblMemorySpace", resourceCulture);
            }
        }
        
        public static string lblNetMask {
            get {
                return ResourceManager.GetString("lblNetMask", resourceCulture);
            }
        }
        
        public static string lblNickname {
            get {
                return ResourceManager.GetString("lblNickname", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusCertificate {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusCertificate", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusCommUnitId {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusCommUnitId", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusConfirmPassword {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusConfirmPassword", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusCurrentCertificate {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusCurrentCertificate", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusExpiration {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusExpiration", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusPassword {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusPassword", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelRadiusProvider {
            get {
                return ResourceManager.GetString("lblSecurityLevelRadiusProvider", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelWepKey {
            get {
                return ResourceManager.GetString("lblSecurityLevelWepKey", resourceCulture);
            }
        }
        
        public static string lblSecurityLevelWpaPreSharedKey {
            get {
                return ResourceManager.GetString("lblSecurityLevelWpaPreSharedKey", resourceCulture);
            }
        }
        
        public static string lblSecurityType {
            get {
                return ResourceManager.GetString("lblSecurityType", resourceCulture);
            }
        }
        
        public static string lblSerialNumber {
            get {
                return ResourceManager.GetString("lblSerialNumber", resourceCulture);
            }
        }
        
        public static string lblSmartCable {
            get {
                return ResourceManager.GetString("lblSmartCable", resourceCulture);
            }
        }
        
        public static string lblSmartCableBootVersion {
            get {
                return ResourceManager.GetString("lblSmartCableBootVersion", resourceCulture);
            }
        }
        
        public static string lblSmartCableHardwareRevision {
            get {
                return ResourceManager.GetString("lblSmartCableHardwareRevision", resourceCulture);
            }
        }
        
        public static string lblSmartCableProductionDate {
            get {
                return ResourceManager.GetString("lblSmartCableProductionDate", resourceCulture);
            }
        }
        
        public static string lblSmartCableSerialNumber {
            get {
                return ResourceManager.GetString("lblSmartCableSerialNumber", resourceCulture);
            }
        }
        
        public static string lblSmartCableSoftwareVersion {
            get {
                return ResourceManager.GetString("lblSmartCableSoftwareVersion", resourceCulture);
            }
        }
        
        public static string lblSoftwareVersion {
            get {
                return ResourceManager.GetString("lblSoftwareVersion", resourceCulture);
            }
        }
        
        public static string lblSsid {
            get {
                return ResourceManager.GetString("lblSsid", resourceCulture);
            }
        }
        
        public static string msgConfigurationMismatchDescription {
            get {
                return ResourceManager.GetString("msgConfigurationMismatchDescription", resourceCulture);
            }
        }
        
        public static string msgConfigurationMismatchDescription_Hdr {
            get {
                return ResourceManager.GetString("msgConfigurationMismatchDescription_Hdr", resourceCulture);
            }
        }
        
        public static string msgConfigurationWindowDirectTabDescription {
            get {
                return ResourceManager.GetString("msgConfigurationWindowDirectTabDescription", resourceCulture);
            }
        }
        
        public static string msgEmptyWlanList {
            get {
                return ResourceManager.GetString("msgEmptyWlanList", resourceCulture);
            }
        }
        
        public static string msgEmptyWlanList_Hdr {
            get {
                return ResourceManager.GetString("msgEmptyWlanList_Hdr", resourceCulture);
            }
        }
        
        public static string msgMissingUwaConfiguration {
            get {
                return ResourceManager.GetString("msgMissingUwaConfiguration", resourceCulture);
            }
        }
        
        public static string msgPreConfiguredUwa {
            get {
                return ResourceManager.GetString("msgPreConfiguredUwa", resourceCulture);
            }
        }
        
        public static string msgPreConfiguredUwa_Hdr {
            get {
                return ResourceManager.GetString("msgPreConfiguredUwa_Hdr", resourceCulture);
            }
        }
        
        public static string msgUpdateAttention1 {
            get {
                return ResourceManager.GetString("msgUpdateAttention1", resourceCulture);
            }
        }
        
        public static string msgUpdateAttention2 {
            get {
                return ResourceManager.GetString("msgUpdateAttention2", resourceCulture);
            }
        }
        
        public static string msgUpdateAttention3 {
            get {
                return ResourceManager.GetString("msgUpdateAttention3", resourceCulture);
            }
        }
        
        public static string msgUpdateAttention4 {
            get {
                return ResourceManager.GetString("msgUpdateAttention4", resourceCulture);
            }
        }
        
        public static string msgUpdateNeeded {
            get {
                return ResourceManager.GetString("msgUpdateNeeded", resourceCulture);
            }
        }
        
        public static string msgUpdateProgressDescription {
            get {
                return ResourceManager.GetString("msgUpdateProgressDescription", resourceCulture);
            }
        }
        
        public static string msgUwaConfigurationSaved {
            get {
                return ResourceManager.GetString("msgUwaConfigurationSaved", resourceCulture);
            }
        }
        
        public static string msgValidationErrorDescription {
            get {
                return ResourceManager.GetString("msgValidationErrorDescription", resourceCulture);
            }
        }
        
        public static string msgValidationErrorEmptySsid {
            get {
                return ResourceManager.GetString("msgValidationErrorEmptySsid", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidCertificate {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidCertificate", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidCertificate_Hdr {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidCertificate_Hdr", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidGateway {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidGateway", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidIpNumber {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidIpNumber", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidNetmask {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidNetmask", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidNickname {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidNickname", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidRadiusPassword {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidRadiusPassword", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidRadiusPassword_Hdr {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidRadiusPassword_Hdr", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidRadiusUsername {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidRadiusUsername", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidSecurityMode {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidSecurityMode", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidWepKey {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidWepKey", resourceCulture);
            }
        }
        
        public static string msgValidationErrorInvalidWpaKey {
            get {
                return ResourceManager.GetString("msgValidationErrorInvalidWpaKey", resourceCulture);
            }
        }
        
        public static string msgValidationErrorNonUniqueNickname {
            get {
                return ResourceManager.GetString("msgValidationErrorNonUniqueNickname", resourceCulture);
            }
        }
        
        public static string msgValidationErrorRadiusPasswordsUnmatched {
            get {
                return ResourceManager.GetString("msgValidationErrorRadiusPasswordsUnmatched", resourceCulture);
            }
        }
        
        public static string msgValidationErrorRadiusPasswordsUnmatched_Hdr {
            get {
                return ResourceManager.GetString("msgValidationErrorRadiusPasswordsUnmatched_Hdr", resourceCulture);
            }
        }
        
        public static string strDefaultAdapterName {
            get {
                return ResourceManager.GetString("strDefaultAdapterName", resourceCulture);
            }
        }
        
        public static string strErrorCodeStatusActive {
            get {
                return ResourceManager.GetString("strErrorCodeStatusActive", resourceCulture);
            }
        }
        
        public static string strErrorCodeStatusInactive {
            get {
                return ResourceManager.GetString("strErrorCodeStatusInactive", resourceCulture);
            }
        }
        
        public static string strErrorCodeStatusPending {
            get {
                return ResourceManager.GetString("strErrorCodeStatusPending", resourceCulture);
            }
        }
        
        public static string strSmartCableDetected {
            get {
                return ResourceManager.GetString("strSmartCableDetected", resourceCulture);
            }
        }
        
        public static string strSmartCableNotDetected {
            get {
                return ResourceManager.GetString("strSmartCableNotDetected", resourceCulture);
            }
        }
    }
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AdapterConfiguration {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdapterConfiguration() {
        }
        
        /// <summary>
        ///   Returnerar den cachelagrade ResourceManager-instansen som används av denna klass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Settings.AdapterSettings.Resources.AdapterConfiguration", typeof(AdapterConfiguration).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter den aktuella trådens CurrentUICulture-egenskap för alla
        ///   resursuppslagningar som använder denna starkt skrivna resursklass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string fcnEdit {
            get {
                return ResourceManager.GetString("fcnEdit", resourceCulture);
            }
        }
        
        public static string fcnRemove {
            get {
                return ResourceManager.GetString("fcnRemove", resourceCulture);
            }
        }
        
        public static string fcnUpdateRequiredNo {
            get {
                return ResourceManager.GetString("fcnUpdateRequiredNo", resourceCulture);
            }
        }
        
        public static string fcnUpdateRequiredYes {
            get {
                return ResourceManager.GetString("fcnUpdateRequiredYes", resourceCulture);
            }
        }
        
        public static string hdrCommunicationUnitType {
            get {
                return ResourceManager.GetString("hdrCommunicationUnitType", resourceCulture);
            }
        }
        
        public static string hdrCommunicationUnitType_Tip {
            get {
                return ResourceManager.GetString("hdrCommunicationUnitType_Tip", resourceCulture);
            }
        }
        
        public static string hdrConfigurationSelect {
            get {
                return ResourceManager.GetString("hdrConfigurationSelect", resourceCulture);
            }
        }
        
        public static string hdrIncompatibleSoftware {
            get {
                return ResourceManager.GetString("hdrIncompatibleSoftware", resourceCulture);
            }
        }
        
        public static string hdrModuleCaption {
            get {
                return ResourceManager.GetString("hdrModuleCaption", resourceCulture);
            }
        }
        
        public static string hdrRemoveConfigurationConfirmDialog {
            get {
                return ResourceManager.GetString("hdrRemoveConfigurationConfirmDialog", resourceCulture);
            }
        }
        
        public static string hdrResetToDefaultsConfirmDialog {
            get {
                return ResourceManager.GetString("hdrResetToDefaultsConfirmDialog", resourceCulture);
            }
        }
        
        public static string hdrRP1210Configuration {
            get {
                return ResourceManager.GetString("hdrRP1210Configuration", resourceCulture);
            }
        }
        
        public static string hdrSignalStrength {
            get {
                return ResourceManager.GetString("hdrSignalStrength", resourceCulture);
            }
        }
        
        public static string hdrUpdateRequiredDialog {
            get {
                return ResourceManager.GetString("hdrUpdateRequiredDialog", resourceCulture);
            }
        }
        
        public static string hdrUwaConfigurationMismatch {
            get {
                return ResourceManager.GetString("hdrUwaConfigurationMismatch", resourceCulture);
            }
        }
        
        public static string hdrUwaStatus {
            get {
                return ResourceManager.GetString("hdrUwaStatus", resourceCulture);
            }
        }
        
        public static string hdrUwaUpdate {
            get {
                return ResourceManager.GetString("hdrUwaUpdate", resourceCulture);
            }
        }
        
        public static string hdrUwaUpdateConditions {
            get {
                return ResourceManager.GetString("hdrUwaUpdateConditions", resourceCulture);
            }
        }
        
        public static string hdrUwaUpdateProgress {
            get {
                return ResourceManager.GetString("hdrUwaUpdateProgress", resourceCulture);
            }
        }
        
        public static string hdrWLANConfiguration {
            get {
                return ResourceManager.GetString("hdrWLANConfiguration", resourceCulture);
            }
        }
        
        public static string hdrWLANConfigured {
            get {
                return ResourceManager.GetString("hdrWLANConfigured", resourceCulture);
            }
        }
        
        public static string hdrWLANNotConfigured {
            get {
                return ResourceManager.GetString("hdrWLANNotConfigured", resourceCulture);
            }
        }
        
        public static string hdrWLANNotConnected {
            get {
                return ResourceManager.GetString("hdrWLANNotConnected", resourceCulture);
            }
        }
        
        public static string lblConfiguredCommunicationUnit {
            get {
                return ResourceManager.GetString("lblConfiguredCommunicationUnit", resourceCulture);
            }
        }
        
        public static string lblConnectionMode {
            get {
                return ResourceManager.GetString("lblConnectionMode", resourceCulture);
            }
        }
        
        public static string msgIncompatibleSoftware {
            get {
                return ResourceManager.GetString("msgIncompatibleSoftware", resourceCulture);
            }
        }
        
        public static string msgModuleDescription {
            get {
                return ResourceManager.GetString("msgModuleDescription", resourceCulture);
            }
        }
        
        public static string msgRemoveConfigurationConfirmDialog {
            get {
                return ResourceManager.GetString("msgRemoveConfigurationConfirmDialog", resourceCulture);
            }
        }
        
        public static string msgResetToDefaultsConfirmDialog {
            get {
                return ResourceManager.GetString("msgResetToDefaultsConfirmDialog", resourceCulture);
            }
        }
        
        public static string msgRP1210Configuration {
            get {
                return ResourceManager.GetString("msgRP1210Configuration", resourceCulture);
            }
        }
        
        public static string msgUpdateRequiredDialog {
            get {
                return ResourceManager.GetString("msgUpdateRequiredDialog", resourceCulture);
            }
        }
        
        public static string msgVocom1WhenVocom2ConnectedUSB {
            get {
                return ResourceManager.GetString("msgVocom1WhenVocom2ConnectedUSB", resourceCulture);
            }
        }
        
        public static string msgWLANConfiguration {
            get {
                return ResourceManager.GetString("msgWLANConfiguration", resourceCulture);
            }
        }
        
        public static string msgWLANConfigured {
            get {
                return ResourceManager.GetString("msgWLANConfigured", resourceCulture);
            }
        }
        
        public static string msgWLANNotConfigured {
            get {
                return ResourceManager.GetString("msgWLANNotConfigured", resourceCulture);
            }
        }
        
        public static string msgWLANNotConnected {
            get {
                return ResourceManager.GetString("msgWLANNotConnected", resourceCulture);
            }
        }
        
        public static string strAdapterRp1210 {
            get {
                return ResourceManager.GetString("strAdapterRp1210", resourceCulture);
            }
        }
        
        public static string strAdapterUwa {
            get {
                return ResourceManager.GetString("strAdapterUwa", resourceCulture);
            }
        }
        
        public static string strAdapterVocom2 {
            get {
                return ResourceManager.GetString("strAdapterVocom2", resourceCulture);
            }
        }
        
        public static string strAdvancedSettings {
            get {
                return ResourceManager.GetString("strAdvancedSettings", resourceCulture);
            }
        }
        
        public static string strCreateAdapterConfiguration {
            get {
                return ResourceManager.GetString("strCreateAdapterConfiguration", resourceCulture);
            }
        }
        
        public static string strDriverDetails {
            get {
                return ResourceManager.GetString("strDriverDetails", resourceCulture);
            }
        }
        
        public static string strDriverDLL {
            get {
                return ResourceManager.GetString("strDriverDLL", resourceCulture);
            }
        }
        
        public static string strLoadAdapterConfiguration {
            get {
                return ResourceManager.GetString("strLoadAdapterConfiguration", resourceCulture);
            }
        }
        
        public static string strMultipleCANSupport {
            get {
                return ResourceManager.GetString("strMultipleCANSupport", resourceCulture);
            }
        }
        
        public static string strRecommendedSettings {
            get {
                return ResourceManager.GetString("strRecommendedSettings", resourceCulture);
            }
        }
        
        public static string strUseAdapterConfiguration {
            get {
                return ResourceManager.GetString("strUseAdapterConfiguration", resourceCulture);
            }
        }
        
        public static string strUseComputerConfiguration {
            get {
                return ResourceManager.GetString("strUseComputerConfiguration", resourceCulture);
            }
        }
    }
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AdapterSelection {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AdapterSelection() {
        }
        
        /// <summary>
        ///   Returnerar den cachelagrade ResourceManager-instansen som används av denna klass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Settings.AdapterSettings.Resources.AdapterSelection", typeof(AdapterSelection).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Åsidosätter den aktuella trådens CurrentUICulture-egenskap för alla
        ///   resursuppslagningar som använder denna starkt skrivna resursklass.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string fcnActivate {
            get {
                return ResourceManager.GetString("fcnActivate", resourceCulture);
            }
        }
        
        public static string hdrCommunicationUnitModuleCaption {
            get {
                return ResourceManager.GetString("hdrCommunicationUnitModuleCaption", resourceCulture);
            }
        }
        
        public static string hdrModuleCaption {
            get {
                return ResourceManager.GetString("hdrModuleCaption", resourceCulture);
            }
        }
        
        public static string hdrVocomIIConfigurationToolNotfound {
            get {
                return ResourceManager.GetString("hdrVocomIIConfigurationToolNotfound", resourceCulture);
            }
        }
        
        public static string msgCommunicationUnitDeafult {
            get {
                return ResourceManager.GetString("msgCommunicationUnitDeafult", resourceCulture);
            }
        }
        
        public static string msgCommunicationUnitModuleDescription {
            get {
                return ResourceManager.GetString("msgCommunicationUnitModuleDescription", resourceCulture);
            }
        }
        
        public static string msgModuleDescription {
            get {
                return ResourceManager.GetString("msgModuleDescription", resourceCulture);
            }
        }
        
        public static string msgVocomIIConfigurationToolNotfound {
            get {
                return ResourceManager.GetString("msgVocomIIConfigurationToolNotfound", resourceCulture);
            }
        }
        
        public static string strConnectionTypeAuto {
            get {
                return ResourceManager.GetString("strConnectionTypeAuto", resourceCulture);
            }
        }
        
        public static string strConnectionTypeBluetooth {
            get {
                return ResourceManager.GetString("strConnectionTypeBluetooth", resourceCulture);
            }
        }
        
        public static string strConnectionTypeUsb {
            get {
                return ResourceManager.GetString("strConnectionTypeUsb", resourceCulture);
            }
        }
        
        public static string strConnectionTypeWlan {
            get {
                return ResourceManager.GetString("strConnectionTypeWlan", resourceCulture);
            }
        }
    }
}
