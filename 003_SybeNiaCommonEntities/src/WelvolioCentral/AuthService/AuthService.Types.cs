// Data classes and *CompletedEventArgs of the AuthService SOAP client (the part of the wsdl-generated proxy that
// AuthService.cs and AuthService.2.cs use and that was not in the files); members are the ones the callers read/set.
namespace SybeNia.Common.Entities.WelvolioCentral.AuthService {
    using System.Xml.Serialization;

    /// <remarks/>
    [XmlInclude(typeof(InitRequest))]
    [XmlInclude(typeof(SyncRequest))]
    [XmlInclude(typeof(SyncNavRequest))]
    [XmlInclude(typeof(APCIPlusPasswordRequest))]
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public abstract class ServiceUserBase {
        /// <remarks/>
        public string ServiceUserName;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class InitRequest : ServiceUserBase {
        /// <remarks/>
        public string ClientId;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class SyncRequest : ServiceUserBase {
        /// <remarks/>
        public string ClientId;
        /// <remarks/>
        public string UserId;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class SyncNavRequest : ServiceUserBase {
        /// <remarks/>
        public string DealerId;
        /// <remarks/>
        public string Version;
        /// <remarks/>
        public string Number;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class APCIPlusPasswordRequest : ServiceUserBase {
        /// <remarks/>
        public string ClientId;
        /// <remarks/>
        public DatabaseType[] DatabaseTypes;
        /// <remarks/>
        public string DatabaseVersion;
        /// <remarks/>
        public string ReleaseId;
        /// <remarks/>
        public byte[] Seed;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class APCIPlusPasswordResponse {
        /// <remarks/>
        public APCIDatabase[] APCIDatabases;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class APCIDatabase {
        /// <remarks/>
        public DatabaseType DatabaseType;
        /// <remarks/>
        public string APCIPlusPassword;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class Error {
        /// <remarks/>
        public string Message;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class AuthorizationResponse {
        /// <remarks/>
        public StatusCode Status;
        /// <remarks/>
        public bool Succeed;
        /// <remarks/>
        public Error Error;
        /// <remarks/>
        public Partner Partner;
        /// <remarks/>
        public string SyncId;
        /// <remarks/>
        public string UserCategoryMatrix;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class Partner {
        /// <remarks/>
        public PartnerProfile PartnerProfile;
        /// <remarks/>
        public PartnerSetting[] PartnerSettings;
        /// <remarks/>
        public BusinessArea[] BusinessAreas;
        /// <remarks/>
        public User[] Users;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class PartnerProfile {
        /// <remarks/>
        public string PartnerId;
        /// <remarks/>
        public string PartnerName;
        /// <remarks/>
        public string PartnerStatus;
        /// <remarks/>
        public string CountryCode;
        /// <remarks/>
        public string MainBusinessArea;
        /// <remarks/>
        public int TdiMarket;
        /// <remarks/>
        public string TdiDealerNumber;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class PartnerSetting {
        /// <remarks/>
        public string ID;
        /// <remarks/>
        public string Value;
        /// <remarks/>
        public string Description;
        /// <remarks/>
        public string AppId;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class BusinessArea {
        /// <remarks/>
        public string Area;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class User {
        /// <remarks/>
        public UserProfile UserProfile;
        /// <remarks/>
        public string NavXml;
        /// <remarks/>
        public UserApplication[] Applications;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class UserProfile {
        /// <remarks/>
        public string UserID;
        /// <remarks/>
        public string FirstName;
        /// <remarks/>
        public string LastName;
        /// <remarks/>
        public string AddressLine1;
        /// <remarks/>
        public string AddressLine2;
        /// <remarks/>
        public string AddressLine3;
        /// <remarks/>
        public string Email;
        /// <remarks/>
        public string Phone;
        /// <remarks/>
        public string ZipCode;
        /// <remarks/>
        public string City;
        /// <remarks/>
        public string CountryCode;
        /// <remarks/>
        public string PreferredLanguageCode;
        /// <remarks/>
        public string PreferredLanguageCode2;
        /// <remarks/>
        public string Authentication;
        /// <remarks/>
        public string UnitSystem;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class UserApplication {
        /// <remarks/>
        public string ID;
        /// <remarks/>
        public string MainApplicationId;
        /// <remarks/>
        public AppSetting[] ApplicationSettings;
        /// <remarks/>
        public Authority[] Authorities;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class AppSetting {
        /// <remarks/>
        public string ID;
        /// <remarks/>
        public string Value;
        /// <remarks/>
        public string Description;
    }

    /// <remarks/>
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class Authority {
        /// <remarks/>
        public string ID;
        /// <remarks/>
        public string Description;
    }

    /// <remarks/>
    public partial class InitializeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InitializeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SynchronizeWithVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeWithVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SynchronizeUserWithVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeUserWithVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SynchronizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SynchronizeUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class SyncNavStructureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SyncNavStructureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class getAPCIPlusPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAPCIPlusPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public APCIPlusPasswordResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((APCIPlusPasswordResponse)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    public partial class getBusinessAreasForClientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getBusinessAreasForClientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }

        /// <remarks/>
        public string ClientId {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }

        /// <remarks/>
        public BusinessArea[] BusinessAreas {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BusinessArea[])(this.results[2]));
            }
        }

        /// <remarks/>
        public string MainBusinessArea {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }

        /// <remarks/>
        public string ErrorMessage {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
    }
}
