// Data classes and *CompletedEventArgs of the AuthService SOAP client (the part of the wsdl-generated proxy that
// AuthService.cs and AuthService.DelegatesAndEnums.cs use and that was not in the files); members are the ones the callers read/set.
namespace SybeNia.Common.Entities.WelvolioCentral.AuthService {
    using System.Xml.Serialization;

    [XmlInclude(typeof(InitRequest))]
    [XmlInclude(typeof(SyncRequest))]
    [XmlInclude(typeof(SyncNavRequest))]
    [XmlInclude(typeof(APCIPlusPasswordRequest))]
    [XmlType(Namespace="http://central.example/service/AuthService")]
    public abstract class ServiceUserBase {
        public string ServiceUserName;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class InitRequest : ServiceUserBase {
        public string ClientId;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class SyncRequest : ServiceUserBase {
        public string ClientId;
        public string UserId;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class SyncNavRequest : ServiceUserBase {
        public string DealerId;
        public string Version;
        public string Number;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class APCIPlusPasswordRequest : ServiceUserBase {
        public string ClientId;
        public DatabaseType[] DatabaseTypes;
        public string DatabaseVersion;
        public string ReleaseId;
        public byte[] Seed;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class APCIPlusPasswordResponse {
        public APCIDatabase[] APCIDatabases;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class APCIDatabase {
        public DatabaseType DatabaseType;
        public string APCIPlusPassword;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class Error {
        public string Message;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class AuthorizationResponse {
        public StatusCode Status;
        public bool Succeed;
        public Error Error;
        public Partner Partner;
        public string SyncId;
        public string UserCategoryMatrix;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class Partner {
        public PartnerProfile PartnerProfile;
        public PartnerSetting[] PartnerSettings;
        public BusinessArea[] BusinessAreas;
        public User[] Users;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class PartnerProfile {
        public string PartnerId;
        public string PartnerName;
        public string PartnerStatus;
        public string CountryCode;
        public string MainBusinessArea;
        public int TdiMarket;
        public string TdiDealerNumber;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class PartnerSetting {
        public string ID;
        public string Value;
        public string Description;
        public string AppId;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class BusinessArea {
        public string Area;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class User {
        public UserProfile UserProfile;
        public string NavXml;
        public UserApplication[] Applications;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class UserProfile {
        public string UserID;
        public string FirstName;
        public string LastName;
        public string AddressLine1;
        public string AddressLine2;
        public string AddressLine3;
        public string Email;
        public string Phone;
        public string ZipCode;
        public string City;
        public string CountryCode;
        public string PreferredLanguageCode;
        public string PreferredLanguageCode2;
        public string Authentication;
        public string UnitSystem;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class UserApplication {
        public string ID;
        public string MainApplicationId;
        public AppSetting[] ApplicationSettings;
        public Authority[] Authorities;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class AppSetting {
        public string ID;
        public string Value;
        public string Description;
    }

    [XmlType(Namespace="http://central.example/service/AuthService")]
    public class Authority {
        public string ID;
        public string Description;
    }

    public partial class InitializeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InitializeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    public partial class SynchronizeWithVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeWithVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    public partial class SynchronizeUserWithVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeUserWithVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    public partial class SynchronizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    public partial class SynchronizeUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SynchronizeUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AuthorizationResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AuthorizationResponse)(this.results[0]));
            }
        }
    }

    public partial class SyncNavStructureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SyncNavStructureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class getAPCIPlusPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAPCIPlusPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public APCIPlusPasswordResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((APCIPlusPasswordResponse)(this.results[0]));
            }
        }
    }

    public partial class getBusinessAreasForClientCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getBusinessAreasForClientCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
