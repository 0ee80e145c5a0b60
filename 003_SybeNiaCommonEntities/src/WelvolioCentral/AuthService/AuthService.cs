namespace SybeNia.Common.Entities.WelvolioCentral.AuthService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AuthServiceSoap", Namespace="http://welvolio.central.example/welvolio/service/AuthService")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AbstractEntity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServiceUserBase))]
    public class AuthService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback InitializeOperationCompleted;

        private System.Threading.SendOrPostCallback SynchronizeWithVersionOperationCompleted;

        private System.Threading.SendOrPostCallback SynchronizeUserWithVersionOperationCompleted;

        private System.Threading.SendOrPostCallback SynchronizeOperationCompleted;

        private System.Threading.SendOrPostCallback SynchronizeUserOperationCompleted;

        private System.Threading.SendOrPostCallback SyncNavStructureOperationCompleted;

        private System.Threading.SendOrPostCallback AcknowledgeSynchronizationOperationCompleted;

        private System.Threading.SendOrPostCallback getAPCIPlusPasswordOperationCompleted;

        private System.Threading.SendOrPostCallback getBusinessAreasForClientOperationCompleted;
        
        /// <remarks/>
        public AuthService() {
            this.Url = "http://welvolio.central.example/welvolio/Service/AuthService/AuthService.asmx";
        }
        
        /// <remarks/>
        public event InitializeCompletedEventHandler InitializeCompleted;
        
        /// <remarks/>
        public event SynchronizeWithVersionCompletedEventHandler SynchronizeWithVersionCompleted;
        
        /// <remarks/>
        public event SynchronizeUserWithVersionCompletedEventHandler SynchronizeUserWithVersionCompleted;
        
        /// <remarks/>
        public event SynchronizeCompletedEventHandler SynchronizeCompleted;
        
        /// <remarks/>
        public event SynchronizeUserCompletedEventHandler SynchronizeUserCompleted;
        
        /// <remarks/>
        public event SyncNavStructureCompletedEventHandler SyncNavStructureCompleted;
        
        /// <remarks/>
        public event AcknowledgeSynchronizationCompletedEventHandler AcknowledgeSynchronizationCompleted;
        
        /// <remarks/>
        public event getAPCIPlusPasswordCompletedEventHandler getAPCIPlusPasswordCompleted;

        /// <remarks/>
        public event getBusinessAreasForClientCompletedEventHandler getBusinessAreasForClientCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/Initialize" +
            "", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthorizationResponse Initialize(InitRequest request) {
            object[] results = this.Invoke("Initialize", new object[] {
                        request});
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInitialize(InitRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Initialize", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public AuthorizationResponse EndInitialize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void InitializeAsync(InitRequest request) {
            this.InitializeAsync(request, null);
        }
        
        /// <remarks/>
        public void InitializeAsync(InitRequest request, object userState) {
            if ((this.InitializeOperationCompleted == null)) {
                this.InitializeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInitializeOperationCompleted);
            }
            this.InvokeAsync("Initialize", new object[] {
                        request}, this.InitializeOperationCompleted, userState);
        }
        
        private void OnInitializeOperationCompleted(object arg) {
            if ((this.InitializeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InitializeCompleted(this, new InitializeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/SynchronizeWithVersion" +
            "", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthorizationResponse SynchronizeWithVersion(SyncRequest request, string version) {
            object[] results = this.Invoke("SynchronizeWithVersion", new object[] {
                        request,
                        version});
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeWithVersion(SyncRequest request, string version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronizeWithVersion", new object[] {
                        request,
                        version}, callback, asyncState);
        }
        
        /// <remarks/>
        public AuthorizationResponse EndSynchronizeWithVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronizeWithVersionAsync(SyncRequest request, string version) {
            this.SynchronizeWithVersionAsync(request, version, null);
        }
        
        /// <remarks/>
        public void SynchronizeWithVersionAsync(SyncRequest request, string version, object userState) {
            if ((this.SynchronizeWithVersionOperationCompleted == null)) {
                this.SynchronizeWithVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeWithVersionOperationCompleted);
            }
            this.InvokeAsync("SynchronizeWithVersion", new object[] {
                        request,
                        version}, this.SynchronizeWithVersionOperationCompleted, userState);
        }
        
        private void OnSynchronizeWithVersionOperationCompleted(object arg) {
            if ((this.SynchronizeWithVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeWithVersionCompleted(this, new SynchronizeWithVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/SynchronizeUserWithVersion" +
            "", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SynchronizeWithVersionResult")]
        public AuthorizationResponse SynchronizeUserWithVersion(SyncRequest request, string version) {
            object[] results = this.Invoke("SynchronizeUserWithVersion", new object[] {
                        request,
                        version});
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeUserWithVersion(SyncRequest request, string version, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronizeUserWithVersion", new object[] {
                        request,
                        version}, callback, asyncState);
        }
        
        /// <remarks/>
        public AuthorizationResponse EndSynchronizeUserWithVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronizeUserWithVersionAsync(SyncRequest request, string version) {
            this.SynchronizeUserWithVersionAsync(request, version, null);
        }
        
        /// <remarks/>
        public void SynchronizeUserWithVersionAsync(SyncRequest request, string version, object userState) {
            if ((this.SynchronizeUserWithVersionOperationCompleted == null)) {
                this.SynchronizeUserWithVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeUserWithVersionOperationCompleted);
            }
            this.InvokeAsync("SynchronizeUserWithVersion", new object[] {
                        request,
                        version}, this.SynchronizeUserWithVersionOperationCompleted, userState);
        }
        
        private void OnSynchronizeUserWithVersionOperationCompleted(object arg) {
            if ((this.SynchronizeUserWithVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeUserWithVersionCompleted(this, new SynchronizeUserWithVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/Synchronize", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AuthorizationResponse Synchronize(SyncRequest request) {
            object[] results = this.Invoke("Synchronize", new object[] {
                        request});
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronize(SyncRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Synchronize", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public AuthorizationResponse EndSynchronize(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronizeAsync(SyncRequest request) {
            this.SynchronizeAsync(request, null);
        }
        
        /// <remarks/>
        public void SynchronizeAsync(SyncRequest request, object userState) {
            if ((this.SynchronizeOperationCompleted == null)) {
                this.SynchronizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeOperationCompleted);
            }
            this.InvokeAsync("Synchronize", new object[] {
                        request}, this.SynchronizeOperationCompleted, userState);
        }
        
        private void OnSynchronizeOperationCompleted(object arg) {
            if ((this.SynchronizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeCompleted(this, new SynchronizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/SynchronizeUser", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("SynchronizeResult")]
        public AuthorizationResponse SynchronizeUser(SyncRequest request) {
            object[] results = this.Invoke("SynchronizeUser", new object[] {
                        request});
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSynchronizeUser(SyncRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SynchronizeUser", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public AuthorizationResponse EndSynchronizeUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AuthorizationResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SynchronizeUserAsync(SyncRequest request) {
            this.SynchronizeUserAsync(request, null);
        }
        
        /// <remarks/>
        public void SynchronizeUserAsync(SyncRequest request, object userState) {
            if ((this.SynchronizeUserOperationCompleted == null)) {
                this.SynchronizeUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeUserOperationCompleted);
            }
            this.InvokeAsync("SynchronizeUser", new object[] {
                        request}, this.SynchronizeUserOperationCompleted, userState);
        }
        
        private void OnSynchronizeUserOperationCompleted(object arg) {
            if ((this.SynchronizeUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeUserCompleted(this, new SynchronizeUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/SyncNavStructure", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SyncNavStructure(SyncNavRequest request) {
            object[] results = this.Invoke("SyncNavStructure", new object[] {
                        request});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSyncNavStructure(SyncNavRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncNavStructure", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSyncNavStructure(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SyncNavStructureAsync(SyncNavRequest request) {
            this.SyncNavStructureAsync(request, null);
        }
        
        /// <remarks/>
        public void SyncNavStructureAsync(SyncNavRequest request, object userState) {
            if ((this.SyncNavStructureOperationCompleted == null)) {
                this.SyncNavStructureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncNavStructureOperationCompleted);
            }
            this.InvokeAsync("SyncNavStructure", new object[] {
                        request}, this.SyncNavStructureOperationCompleted, userState);
        }
        
        private void OnSyncNavStructureOperationCompleted(object arg) {
            if ((this.SyncNavStructureCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncNavStructureCompleted(this, new SyncNavStructureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/AcknowledgeSynchronization" +
            "", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AcknowledgeSynchronization(SyncRequest request) {
            this.Invoke("AcknowledgeSynchronization", new object[] {
                        request});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAcknowledgeSynchronization(SyncRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AcknowledgeSynchronization", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAcknowledgeSynchronization(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AcknowledgeSynchronizationAsync(SyncRequest request) {
            this.AcknowledgeSynchronizationAsync(request, null);
        }
        
        /// <remarks/>
        public void AcknowledgeSynchronizationAsync(SyncRequest request, object userState) {
            if ((this.AcknowledgeSynchronizationOperationCompleted == null)) {
                this.AcknowledgeSynchronizationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcknowledgeSynchronizationOperationCompleted);
            }
            this.InvokeAsync("AcknowledgeSynchronization", new object[] {
                        request}, this.AcknowledgeSynchronizationOperationCompleted, userState);
        }
        
        private void OnAcknowledgeSynchronizationOperationCompleted(object arg) {
            if ((this.AcknowledgeSynchronizationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcknowledgeSynchronizationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/getAPCIPlusPassword", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("APCIPlusPasswordResult")]
        public APCIPlusPasswordResponse getAPCIPlusPassword(APCIPlusPasswordRequest request) {
            object[] results = this.Invoke("getAPCIPlusPassword", new object[] {
                        request});
            return ((APCIPlusPasswordResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetAPCIPlusPassword(APCIPlusPasswordRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getAPCIPlusPassword", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public APCIPlusPasswordResponse EndgetAPCIPlusPassword(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((APCIPlusPasswordResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getAPCIPlusPasswordAsync(APCIPlusPasswordRequest request) {
            this.getAPCIPlusPasswordAsync(request, null);
        }
        
        /// <remarks/>
        public void getAPCIPlusPasswordAsync(APCIPlusPasswordRequest request, object userState) {
            if ((this.getAPCIPlusPasswordOperationCompleted == null)) {
                this.getAPCIPlusPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAPCIPlusPasswordOperationCompleted);
            }
            this.InvokeAsync("getAPCIPlusPassword", new object[] {
                        request}, this.getAPCIPlusPasswordOperationCompleted, userState);
        }
        
        private void OngetAPCIPlusPasswordOperationCompleted(object arg) {
            if ((this.getAPCIPlusPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAPCIPlusPasswordCompleted(this, new getAPCIPlusPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://welvolio.central.example/welvolio/service/AuthService/getBusinessAreasForClient", RequestElementName="BusinessAreasForClientRequest", RequestNamespace="http://welvolio.central.example/welvolio/service/AuthService", ResponseElementName="BusinessAreasForClientResponse", ResponseNamespace="http://welvolio.central.example/welvolio/service/AuthService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ClientStatus")]
        public string getBusinessAreasForClient(ref string ClientId, out BusinessArea[] BusinessAreas, out string MainBusinessArea, out string ErrorMessage) {
            object[] results = this.Invoke("getBusinessAreasForClient", new object[] {
                        ClientId});
            ClientId = ((string)(results[1]));
            BusinessAreas = ((BusinessArea[])(results[2]));
            MainBusinessArea = ((string)(results[3]));
            ErrorMessage = ((string)(results[4]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetBusinessAreasForClient(string ClientId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getBusinessAreasForClient", new object[] {
                        ClientId}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndgetBusinessAreasForClient(System.IAsyncResult asyncResult, out string ClientId, out BusinessArea[] BusinessAreas, out string MainBusinessArea, out string ErrorMessage) {
            object[] results = this.EndInvoke(asyncResult);
            ClientId = ((string)(results[1]));
            BusinessAreas = ((BusinessArea[])(results[2]));
            MainBusinessArea = ((string)(results[3]));
            ErrorMessage = ((string)(results[4]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getBusinessAreasForClientAsync(string ClientId) {
            this.getBusinessAreasForClientAsync(ClientId, null);
        }
        
        /// <remarks/>
        public void getBusinessAreasForClientAsync(string ClientId, object userState) {
            if ((this.getBusinessAreasForClientOperationCompleted == null)) {
                this.getBusinessAreasForClientOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBusinessAreasForClientOperationCompleted);
            }
            this.InvokeAsync("getBusinessAreasForClient", new object[] {
                        ClientId}, this.getBusinessAreasForClientOperationCompleted, userState);
        }
        
        private void OngetBusinessAreasForClientOperationCompleted(object arg) {
            if ((this.getBusinessAreasForClientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBusinessAreasForClientCompleted(this, new getBusinessAreasForClientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
