namespace SeldeVan.Installer.Bootstrapper.net.torronix.got.baldoq {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using SeldeVan.Sws.WebServices;

    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="UserWebServiceSoapBinding", Namespace="https://sws-qa.example/welvolio/service/PortalService/UserWebService")]
    [XmlIncludeAttribute(typeof(BSAddress))]
    [XmlIncludeAttribute(typeof(User))]
    [XmlIncludeAttribute(typeof(ServiceUserBase))]
    [ExcludeFromCodeCoverage]
    public class UserWebService : SeldeVan.Sws.WebServices.SwsClientProtocol {

        private System.Threading.SendOrPostCallback PingOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserOperationCompleted;

        private System.Threading.SendOrPostCallback GetUserWithCreteriaOperationCompleted;

        private System.Threading.SendOrPostCallback SaveUserOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteSubscriptionOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteMessageOperationCompleted;

        private System.Threading.SendOrPostCallback SaveNewSubscriptionOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public UserWebService() {
            this.Url = global::SeldeVan.Installer.Bootstrapper.Properties.Settings.Default.GenericTTInstaller_net_torronix_got_baldoq_UserWebService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }


		#region Properties
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
		#endregion	
		#region Events
        public event PingCompletedEventHandler PingCompleted;

        public event GetUserCompletedEventHandler GetUserCompleted;

        public event GetUserWithCreteriaCompletedEventHandler GetUserWithCreteriaCompleted;

        public event SaveUserCompletedEventHandler SaveUserCompleted;

        public event DeleteSubscriptionCompletedEventHandler DeleteSubscriptionCompleted;

        public event DeleteMessageCompletedEventHandler DeleteMessageCompleted;

        public event SaveNewSubscriptionCompletedEventHandler SaveNewSubscriptionCompleted;
		#endregion
	
        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/Ping", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Boolean Ping() {
            object[] results = this.Invoke("Ping", new object[0]);
            return ((bool)(results[0]));
        }
        
        public void PingAsync() {
            this.PingAsync(null);
        }
        
        public void PingAsync(object userState) {
            if ((this.PingOperationCompleted == null)) {
                this.PingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingOperationCompleted);
            }
            this.InvokeAsync("Ping", new object[0], this.PingOperationCompleted, userState);
        }
        
        private void OnPingOperationCompleted(object arg) {
            if ((this.PingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingCompleted(this, new PingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/GetUser", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PortalUser GetUser(ServiceUser serviceUser, string UserId, UserServiceType[] UserServiceTypes) {
            object[] results = this.Invoke("GetUser", new object[] {
                        serviceUser,
                        UserId,
                        UserServiceTypes});
            return ((PortalUser)(results[0]));
        }

        public void GetUserAsync(ServiceUser serviceUser, string UserId, UserServiceType[] UserServiceTypes) {
            this.GetUserAsync(serviceUser, UserId, UserServiceTypes, null);
        }
        
        public void GetUserAsync(ServiceUser serviceUser, string UserId, UserServiceType[] UserServiceTypes, object userState) {
            if ((this.GetUserOperationCompleted == null)) {
                this.GetUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserOperationCompleted);
            }
            this.InvokeAsync("GetUser", new object[] {
                        serviceUser,
                        UserId,
                        UserServiceTypes}, this.GetUserOperationCompleted, userState);
        }
        
        private void OnGetUserOperationCompleted(object arg) {
            if ((this.GetUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserCompleted(this, new GetUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/GetUserWithCreteria", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PortalUser GetUserWithCreteria(ServiceUser serviceUser, string UserId, UserServiceType[] UserServiceTypes, GetUserCreteria UserCreteria) {
            object[] results = this.Invoke("GetUserWithCreteria", new object[] {
                        serviceUser,
                        UserId,
                        UserServiceTypes,
                        UserCreteria});
            return ((PortalUser)(results[0]));
        }
        
        public void GetUserWithCreteriaAsync(ServiceUser serviceUser, string UserId, UserServiceType[] UserServiceTypes, GetUserCreteria UserCreteria) {
            this.GetUserWithCreteriaAsync(serviceUser, UserId, UserServiceTypes, UserCreteria, null);
        }
        
        public void GetUserWithCreteriaAsync(ServiceUser serviceUser, string UserId, UserServiceType[] UserServiceTypes, GetUserCreteria UserCreteria, object userState) {
            if ((this.GetUserWithCreteriaOperationCompleted == null)) {
                this.GetUserWithCreteriaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserWithCreteriaOperationCompleted);
            }
            this.InvokeAsync("GetUserWithCreteria", new object[] {
                        serviceUser,
                        UserId,
                        UserServiceTypes,
                        UserCreteria}, this.GetUserWithCreteriaOperationCompleted, userState);
        }
        
        private void OnGetUserWithCreteriaOperationCompleted(object arg) {
            if ((this.GetUserWithCreteriaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserWithCreteriaCompleted(this, new GetUserWithCreteriaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/SaveUser", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveUser(ServiceUser serviceUser, string loggedInUserId, PortalUser User) {
            object[] results = this.Invoke("SaveUser", new object[] {
                        serviceUser,
                        loggedInUserId,
                        User});
            return ((bool)(results[0]));
        }
        
        public void SaveUserAsync(ServiceUser serviceUser, string loggedInUserId, PortalUser User) {
            this.SaveUserAsync(serviceUser, loggedInUserId, User, null);
        }
        
        public void SaveUserAsync(ServiceUser serviceUser, string loggedInUserId, PortalUser User, object userState) {
            if ((this.SaveUserOperationCompleted == null)) {
                this.SaveUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveUserOperationCompleted);
            }
            this.InvokeAsync("SaveUser", new object[] {
                        serviceUser,
                        loggedInUserId,
                        User}, this.SaveUserOperationCompleted, userState);
        }
        
        private void OnSaveUserOperationCompleted(object arg) {
            if ((this.SaveUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveUserCompleted(this, new SaveUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/DeleteSubscription", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteSubscription(ServiceUser serviceUser, string loggedInUserId, string[] ids) {
            this.Invoke("DeleteSubscription", new object[] {
                        serviceUser,
                        loggedInUserId,
                        ids});
        }
        
        public void DeleteSubscriptionAsync(ServiceUser serviceUser, string loggedInUserId, string[] ids) {
            this.DeleteSubscriptionAsync(serviceUser, loggedInUserId, ids, null);
        }
        
        public void DeleteSubscriptionAsync(ServiceUser serviceUser, string loggedInUserId, string[] ids, object userState) {
            if ((this.DeleteSubscriptionOperationCompleted == null)) {
                this.DeleteSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteSubscriptionOperationCompleted);
            }
            this.InvokeAsync("DeleteSubscription", new object[] {
                        serviceUser,
                        loggedInUserId,
                        ids}, this.DeleteSubscriptionOperationCompleted, userState);
        }
        
        private void OnDeleteSubscriptionOperationCompleted(object arg) {
            if ((this.DeleteSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteSubscriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/DeleteMessage", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteMessage(ServiceUser serviceUser, string loggedInUserId, string sMessageId) {
            this.Invoke("DeleteMessage", new object[] {
                        serviceUser,
                        loggedInUserId,
                        sMessageId});
        }
        
        public void DeleteMessageAsync(ServiceUser serviceUser, string loggedInUserId, string sMessageId) {
            this.DeleteMessageAsync(serviceUser, loggedInUserId, sMessageId, null);
        }
        
        public void DeleteMessageAsync(ServiceUser serviceUser, string loggedInUserId, string sMessageId, object userState) {
            if ((this.DeleteMessageOperationCompleted == null)) {
                this.DeleteMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMessageOperationCompleted);
            }
            this.InvokeAsync("DeleteMessage", new object[] {
                        serviceUser,
                        loggedInUserId,
                        sMessageId}, this.DeleteMessageOperationCompleted, userState);
        }
        
        private void OnDeleteMessageOperationCompleted(object arg) {
            if ((this.DeleteMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [SoapDocumentMethodAttribute("http://welvolio.got.example/welvolio/service/UserWebService/SaveNewSubscription", RequestNamespace="http://welvolio.got.example/welvolio/service/UserWebService", ResponseNamespace="http://welvolio.got.example/welvolio/service/UserWebService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveNewSubscription(ServiceUser serviceUser, string loggedInUserId, string type, string application, string receiver) {
            this.Invoke("SaveNewSubscription", new object[] {
                        serviceUser,
                        loggedInUserId,
                        type,
                        application,
                        receiver});
        }
        
        public void SaveNewSubscriptionAsync(ServiceUser serviceUser, string loggedInUserId, string type, string application, string receiver) {
            this.SaveNewSubscriptionAsync(serviceUser, loggedInUserId, type, application, receiver, null);
        }
        
        public void SaveNewSubscriptionAsync(ServiceUser serviceUser, string loggedInUserId, string type, string application, string receiver, object userState) {
            if ((this.SaveNewSubscriptionOperationCompleted == null)) {
                this.SaveNewSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveNewSubscriptionOperationCompleted);
            }
            this.InvokeAsync("SaveNewSubscription", new object[] {
                        serviceUser,
                        loggedInUserId,
                        type,
                        application,
                        receiver}, this.SaveNewSubscriptionOperationCompleted, userState);
        }
        
        private void OnSaveNewSubscriptionOperationCompleted(object arg) {
            if ((this.SaveNewSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveNewSubscriptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

		#region Private
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
		#endregion
		
	}
	#region Other datatypes
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ServiceUser : ServiceUserBase {
    }

    [Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceUser))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class ServiceUserBase {
        
        private string userIdField;
        
        private string passwordField;

        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://welvolio.got.example/welvolio/service/UserWebService")]
    [ExcludeFromCodeCoverage]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetUserCreteria {
        
        private string appIdField;

        public string AppId {
            get {
                return this.appIdField;
            }
            set {
                this.appIdField = value;
            }
        }
    }
	#endregion
}
