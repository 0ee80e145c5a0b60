//------------------------------------------------------------------------------
// Texts of the login UI (strongly-typed resource class over UiTexts.resx).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.Login.Ui.Common.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SeldeVan.Waf.Login.Ui.Common.Resources.UiTexts", typeof(UiTexts).Assembly);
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
        
        /// <summary>
        ///   Looks up a localized string similar to The new password and the confirmed password do not match. Enter the same new password in both fields.
        /// </summary>
        public static string msgChangePasswordMismatch {
            get {
                return ResourceManager.GetString("msgChangePasswordMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passwords do not match.
        /// </summary>
        public static string msgChangePasswordMismatch_Hdr {
            get {
                return ResourceManager.GetString("msgChangePasswordMismatch_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new password must be different from the old password.
        /// </summary>
        public static string msgNewAndOldPasswordIdentical {
            get {
                return ResourceManager.GetString("msgNewAndOldPasswordIdentical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New password is the same as the old password.
        /// </summary>
        public static string msgNewAndOldPasswordIdentical_Hdr {
            get {
                return ResourceManager.GetString("msgNewAndOldPasswordIdentical_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no connection to the central system. The action could not be performed.
        /// </summary>
        public static string msgNoConnection {
            get {
                return ResourceManager.GetString("msgNoConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No connection.
        /// </summary>
        public static string msgNoConnection_Hdr {
            get {
                return ResourceManager.GetString("msgNoConnection_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No network connection is available. Only local login is possible.
        /// </summary>
        public static string msgNoConnectivity {
            get {
                return ResourceManager.GetString("msgNoConnectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password could not be changed.
        /// </summary>
        public static string msgPasswordChangeError {
            get {
                return ResourceManager.GetString("msgPasswordChangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password not changed.
        /// </summary>
        public static string msgPasswordChangeError_Hdr {
            get {
                return ResourceManager.GetString("msgPasswordChangeError_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password has been changed.
        /// </summary>
        public static string msgPasswordChangeOk {
            get {
                return ResourceManager.GetString("msgPasswordChangeOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the password.
        /// </summary>
        public static string msgPasswordMissing {
            get {
                return ResourceManager.GetString("msgPasswordMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password missing.
        /// </summary>
        public static string msgPasswordMissing_Hdr {
            get {
                return ResourceManager.GetString("msgPasswordMissing_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The service host is not available. The application will be shut down.
        /// </summary>
        public static string msgServiceHostUnavailable {
            get {
                return ResourceManager.GetString("msgServiceHostUnavailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service host not available.
        /// </summary>
        public static string msgServiceHostUnavailable_Hdr {
            get {
                return ResourceManager.GetString("msgServiceHostUnavailable_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change password.
        /// </summary>
        public static string strChangePassword {
            get {
                return ResourceManager.GetString("strChangePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string strError {
            get {
                return ResourceManager.GetString("strError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit.
        /// </summary>
        public static string strExit {
            get {
                return ResourceManager.GetString("strExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License agreement.
        /// </summary>
        public static string strLicenseAgreementTitle {
            get {
                return ResourceManager.GetString("strLicenseAgreementTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        public static string strLogin {
            get {
                return ResourceManager.GetString("strLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string strOk {
            get {
                return ResourceManager.GetString("strOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        public static string strWarning {
            get {
                return ResourceManager.GetString("strWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter your user ID or e-mail address.
        /// </summary>
        public static string msgUserIdMissing {
            get {
                return ResourceManager.GetString("msgUserIdMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User ID missing.
        /// </summary>
        public static string msgUserIdMissing_Hdr {
            get {
                return ResourceManager.GetString("msgUserIdMissing_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user ID or the password is not correct.
        /// </summary>
        public static string msgLoginFailed {
            get {
                return ResourceManager.GetString("msgLoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login failed.
        /// </summary>
        public static string msgLoginFailed_Hdr {
            get {
                return ResourceManager.GetString("msgLoginFailed_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user account is locked.
        /// </summary>
        public static string msgUserLockedOut {
            get {
                return ResourceManager.GetString("msgUserLockedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user account is disabled.
        /// </summary>
        public static string msgUserAccountDisabled {
            get {
                return ResourceManager.GetString("msgUserAccountDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The proxy server requires authentication.
        /// </summary>
        public static string msgProxyAuthenticationRequired {
            get {
                return ResourceManager.GetString("msgProxyAuthenticationRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The user ID was not found in the local user store. Log in centrally and synchronize the local user store.
        /// </summary>
        public static string msgUserIdNotInLocalUserStore {
            get {
                return ResourceManager.GetString("msgUserIdNotInLocalUserStore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown user.
        /// </summary>
        public static string msgUserIdNotInLocalUserStore_Hdr {
            get {
                return ResourceManager.GetString("msgUserIdNotInLocalUserStore_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This client is stopped. Contact your administrator.
        /// </summary>
        public static string msgClientStopped {
            get {
                return ResourceManager.GetString("msgClientStopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This installation has expired.
        /// </summary>
        public static string msgInstallationExpired {
            get {
                return ResourceManager.GetString("msgInstallationExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The local user store could not be synchronized.
        /// </summary>
        public static string msgSynchronizationFailed {
            get {
                return ResourceManager.GetString("msgSynchronizationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Synchronization failed.
        /// </summary>
        public static string msgSynchronizationFailed_Hdr {
            get {
                return ResourceManager.GetString("msgSynchronizationFailed_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local login is not allowed. Log in centrally.
        /// </summary>
        public static string msgOfflineNotAllowed {
            get {
                return ResourceManager.GetString("msgOfflineNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local login not allowed.
        /// </summary>
        public static string msgOfflineNotAllowed_Hdr {
            get {
                return ResourceManager.GetString("msgOfflineNotAllowed_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password must be changed.
        /// </summary>
        public static string msgMustChangePassword {
            get {
                return ResourceManager.GetString("msgMustChangePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change password.
        /// </summary>
        public static string msgMustChangePassword_Hdr {
            get {
                return ResourceManager.GetString("msgMustChangePassword_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The local user store must be synchronized. Log in centrally with synchronization.
        /// </summary>
        public static string msgLocalUserStoreInvalid {
            get {
                return ResourceManager.GetString("msgLocalUserStoreInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The local user store must be synchronized before {0:d}.
        /// </summary>
        public static string msgLocalUserStoreExpires {
            get {
                return ResourceManager.GetString("msgLocalUserStoreExpires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This version of the application is no longer valid since {0:d}. Install a newer version.
        /// </summary>
        public static string msgVersionShutDown {
            get {
                return ResourceManager.GetString("msgVersionShutDown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Version no longer valid.
        /// </summary>
        public static string msgVersionShutDown_Hdr {
            get {
                return ResourceManager.GetString("msgVersionShutDown_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This version of the application will no longer be valid after {0:d}. Install a newer version.
        /// </summary>
        public static string msgVersionShutDownInfo {
            get {
                return ResourceManager.GetString("msgVersionShutDownInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No installed and updated anti-virus program was found. An updated anti-virus program is required.
        /// </summary>
        public static string msgAntivirusInvalid {
            get {
                return ResourceManager.GetString("msgAntivirusInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anti-virus required.
        /// </summary>
        public static string msgAntivirusInvalid_Hdr {
            get {
                return ResourceManager.GetString("msgAntivirusInvalid_Hdr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No user ID was found for the e-mail address.
        /// </summary>
        public static string msgUnknownEmail {
            get {
                return ResourceManager.GetString("msgUnknownEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license agreement was not accepted. You are not logged in.
        /// </summary>
        public static string msgLegalNotAccepted {
            get {
                return ResourceManager.GetString("msgLegalNotAccepted", resourceCulture);
            }
        }
    }
}
