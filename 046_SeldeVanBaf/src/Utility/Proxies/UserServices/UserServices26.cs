namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserServices26", Namespace="urn:torronix:names:UserAdm:UserServices:2:6")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RequestType))]
    public class UserServices26 : System.Web.Services.Protocols.SoapHttpClientProtocol, IUserServices26 {

        /// <summary>
        /// The change password operation completed
        /// </summary>
        private System.Threading.SendOrPostCallback ChangePasswordOperationCompleted;

        public UserServices26() {
            string urlSetting = global::SeldeVan.Baf.Utility.Properties.Settings.Default.ChangePasswordUrl;
            if ((urlSetting != null && urlSetting != "")) {
                this.Url = urlSetting;
            }
        }

        public event ChangePasswordCompletedEventHandler ChangePasswordCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:torronix:names:UserAdm:UserServices:2:6:changePasswordIn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("changePasswordResponse", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
        public ResponseType ChangePassword([System.Xml.Serialization.XmlElementAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", ElementName = "changePasswordRequest")] ChangePasswordRequestType changePasswordRequest) {
            object[] results = this.Invoke("ChangePassword", new object[] {
                        changePasswordRequest});
            return ((ResponseType)(results[0]));
        }

        public void ChangePasswordAsync(ChangePasswordRequestType changePasswordRequest) {
            this.ChangePasswordAsync(changePasswordRequest, null);
        }

        public void ChangePasswordAsync(ChangePasswordRequestType changePasswordRequest, object userState) {
            if ((this.ChangePasswordOperationCompleted == null)) {
                this.ChangePasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePasswordOperationCompleted);
            }
            this.InvokeAsync("ChangePassword", new object[] {
                        changePasswordRequest}, this.ChangePasswordOperationCompleted, userState);
        }

        /// <summary>
        /// Called when [change password operation completed].
        /// </summary>
        /// <param name="arg">The arg.</param>
        private void OnChangePasswordOperationCompleted(object arg) {
            if ((this.ChangePasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePasswordCompleted(this, new ChangePasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ChangePasswordRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ChangePasswordRequestType : RequestType {
    
        private string uidField;
    
        private string passwordField;
    
        private string currentPasswordField;
    
        public ChangePasswordRequestType() {
        }
    
        public ChangePasswordRequestType(string uid, string password, string currentPassword) {
            this.uidField = uid;
            this.passwordField = password;
            this.currentPasswordField = currentPassword;
        }
    
        [System.Xml.Serialization.XmlElementAttribute(ElementName="uid")]
        public string Uid {
            get {
                return this.uidField;
            }
            set {
                if ((this.uidField != value)) {
                    this.uidField = value;
                }
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute(ElementName="password")]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                if ((this.passwordField != value)) {
                    this.passwordField = value;
                }
            }
        }
    
        [System.Xml.Serialization.XmlElementAttribute(ElementName="currentPassword")]
        public string CurrentPassword {
            get {
                return this.currentPasswordField;
            }
            set {
                if ((this.currentPasswordField != value)) {
                    this.currentPasswordField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAuthorizationDatesRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAuthenticationDeviceRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAttributeDetailsRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDivisionsRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCitiesRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetStateProvincesRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCountriesRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCurrentUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DeleteUserDelegationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateUserDelegationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SaveUserDelegationConfigurationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserDelegationConfigurationRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchUsersRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPasswordHistoryRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetPasswordWithChallengeQuestionsRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SyncronisePasswordRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUsersInfoRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateUserProfileInfoRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserProfileInfosRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAssignmentsRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubordinatesForUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserInfoRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUsersRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidatePasswordRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetPasswordRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangePasswordRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListUsersRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EnableUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DisableUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UnlockAccountRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAccountStatusRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateUserRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsUserActingInRoleRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPendingOperationStatusRequestType))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="RequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RequestType {
        
        private RequestorType requestorField;
        
        private string processTrackingIdField;
        
        private string targetField;
        
        public RequestType() {
        }
        
        public RequestType(RequestorType requestor, string processTrackingId, string target) {
            this.requestorField = requestor;
            this.processTrackingIdField = processTrackingId;
            this.targetField = target;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="requestor")]
        public RequestorType Requestor {
            get {
                return this.requestorField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Requestor");
                }
                if ((this.requestorField != null)) {
                    if ((object.ReferenceEquals(this.requestorField, value) != true)) {
                        this.requestorField = value;
                    }
                }
                else {
                    this.requestorField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="processTrackingId")]
        public string ProcessTrackingId {
            get {
                return this.processTrackingIdField;
            }
            set {
                if ((this.processTrackingIdField != value)) {
                    this.processTrackingIdField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="target")]
        public string Target {
            get {
                return this.targetField;
            }
            set {
                if ((this.targetField != value)) {
                    this.targetField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="RequestorType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class RequestorType {
        
        private string uidField;
        
        private string targetField;
        
        public RequestorType() {
        }
        
        public RequestorType(string uid, string target) {
            this.uidField = uid;
            this.targetField = target;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="uid")]
        public string Uid {
            get {
                return this.uidField;
            }
            set {
                if ((this.uidField != value)) {
                    this.uidField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="target")]
        public string Target {
            get {
                return this.targetField;
            }
            set {
                if ((this.targetField != value)) {
                    this.targetField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UserAttributesReceiverType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UserAttributesReceiverType {
        
        private UserIdentifierType managerField;
        
        public UserAttributesReceiverType() {
        }
        
        public UserAttributesReceiverType(UserIdentifierType manager) {
            this.managerField = manager;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="manager")]
        public UserIdentifierType Manager {
            get {
                return this.managerField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("Manager");
                }
                if ((this.managerField != null)) {
                    if ((object.ReferenceEquals(this.managerField, value) != true)) {
                        this.managerField = value;
                    }
                }
                else {
                    this.managerField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UserIdentifierType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UserIdentifierType {
        
        private string userIDField;
        
        private string adminDomainField;
        
        private string glurpField;
        
        public UserIdentifierType() {
        }
        
        public UserIdentifierType(string userID, string adminDomain, string glurp) {
            this.userIDField = userID;
            this.adminDomainField = adminDomain;
            this.glurpField = glurp;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="userID")]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                if ((this.userIDField != value)) {
                    this.userIDField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="adminDomain")]
        public string AdminDomain {
            get {
                return this.adminDomainField;
            }
            set {
                if ((this.adminDomainField != value)) {
                    this.adminDomainField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="glurp")]
        public string Glurp {
            get {
                return this.glurpField;
            }
            set {
                if ((this.glurpField != value)) {
                    this.glurpField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UserAttributeType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UserAttributeType {
        
        private AttributeNameEnum attributeNameField;
        
        private string nameField;
        
        private string descriptionField;
        
        private System.Collections.Generic.List<string> attributeValueField;
        
        private string candidateValueField;
        
        private string displayValueField;
        
        private bool readOnlyField;
        
        private bool canReadField;
        
        private bool canWriteField;
        
        private bool canApproveField;
        
        private bool needApprovalField;
        
        private int upperRangeForValueField;
        
        public UserAttributeType() {
        }
        
        public UserAttributeType(AttributeNameEnum attributeName, string name, string description, System.Collections.Generic.List<string> attributeValue, string candidateValue, string displayValue, bool readOnly, bool canRead, bool canWrite, bool canApprove, bool needApproval, int upperRangeForValue) {
            this.attributeNameField = attributeName;
            this.nameField = name;
            this.descriptionField = description;
            this.attributeValueField = attributeValue;
            this.candidateValueField = candidateValue;
            this.displayValueField = displayValue;
            this.readOnlyField = readOnly;
            this.canReadField = canRead;
            this.canWriteField = canWrite;
            this.canApproveField = canApprove;
            this.needApprovalField = needApproval;
            this.upperRangeForValueField = upperRangeForValue;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="attributeName")]
        public AttributeNameEnum AttributeName {
            get {
                return this.attributeNameField;
            }
            set {
                if ((this.attributeNameField != value)) {
                    this.attributeNameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                    this.nameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="description")]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((this.descriptionField != value)) {
                    this.descriptionField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("attributeValue")]
        public System.Collections.Generic.List<string> AttributeValue {
            get {
                return this.attributeValueField;
            }
            set {
                if ((this.attributeValueField != null)) {
                    if ((object.ReferenceEquals(this.attributeValueField, value) != true)) {
                        this.attributeValueField = value;
                    }
                }
                else {
                    this.attributeValueField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="candidateValue")]
        public string CandidateValue {
            get {
                return this.candidateValueField;
            }
            set {
                if ((this.candidateValueField != value)) {
                    this.candidateValueField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="displayValue")]
        public string DisplayValue {
            get {
                return this.displayValueField;
            }
            set {
                if ((this.displayValueField != value)) {
                    this.displayValueField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="readOnly")]
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                if ((this.readOnlyField != value)) {
                    this.readOnlyField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="canRead")]
        public bool CanRead {
            get {
                return this.canReadField;
            }
            set {
                if ((this.canReadField != value)) {
                    this.canReadField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="canWrite")]
        public bool CanWrite {
            get {
                return this.canWriteField;
            }
            set {
                if ((this.canWriteField != value)) {
                    this.canWriteField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="canApprove")]
        public bool CanApprove {
            get {
                return this.canApproveField;
            }
            set {
                if ((this.canApproveField != value)) {
                    this.canApproveField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="needApproval")]
        public bool NeedApproval {
            get {
                return this.needApprovalField;
            }
            set {
                if ((this.needApprovalField != value)) {
                    this.needApprovalField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="upperRangeForValue")]
        public int UpperRangeForValue {
            get {
                return this.upperRangeForValueField;
            }
            set {
                if ((this.upperRangeForValueField != value)) {
                    this.upperRangeForValueField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="DivisionType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DivisionType {
        
        private string divisionIdField;
        
        private string divisionNameField;
        
        public DivisionType() {
        }
        
        public DivisionType(string divisionId, string divisionName) {
            this.divisionIdField = divisionId;
            this.divisionNameField = divisionName;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="divisionId")]
        public string DivisionId {
            get {
                return this.divisionIdField;
            }
            set {
                if ((this.divisionIdField != value)) {
                    this.divisionIdField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="divisionName")]
        public string DivisionName {
            get {
                return this.divisionNameField;
            }
            set {
                if ((this.divisionNameField != value)) {
                    this.divisionNameField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="CityType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CityType {
        
        private string nameField;
        
        public CityType() {
        }
        
        public CityType(string name) {
            this.nameField = name;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                    this.nameField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="StateProvinceType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class StateProvinceType {
        
        private string nameField;
        
        private string shortNameField;
        
        public StateProvinceType() {
        }
        
        public StateProvinceType(string name, string shortName) {
            this.nameField = name;
            this.shortNameField = shortName;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="name")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((this.nameField != value)) {
                    this.nameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="shortName")]
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                if ((this.shortNameField != value)) {
                    this.shortNameField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="CountryType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CountryType {
        
        private string countryTagField;
        
        private string countryNameField;
        
        private string countryCodeField;
        
        public CountryType() {
        }
        
        public CountryType(string countryTag, string countryName, string countryCode) {
            this.countryTagField = countryTag;
            this.countryNameField = countryName;
            this.countryCodeField = countryCode;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="countryTag")]
        public string CountryTag {
            get {
                return this.countryTagField;
            }
            set {
                if ((this.countryTagField != value)) {
                    this.countryTagField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="countryName")]
        public string CountryName {
            get {
                return this.countryNameField;
            }
            set {
                if ((this.countryNameField != value)) {
                    this.countryNameField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="countryCode")]
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                if ((this.countryCodeField != value)) {
                    this.countryCodeField = value;
                }
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="LanguageType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class LanguageType {
        
        private int languageIdField;
        
        private string languageCodeField;
        
        private string languageNameField;
        
        public LanguageType() {
        }
        
        public LanguageType(int languageId, string languageCode, string languageName) {
            this.languageIdField = languageId;
            this.languageCodeField = languageCode;
            this.languageNameField = languageName;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="languageId")]
        public int LanguageId {
            get {
                return this.languageIdField;
            }
            set {
                if ((this.languageIdField != value)) {
                    this.languageIdField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="languageCode")]
        public string LanguageCode {
            get {
                return this.languageCodeField;
            }
            set {
                if ((this.languageCodeField != value)) {
                    this.languageCodeField = value;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="languageName")]
        public string LanguageName {
            get {
                return this.languageNameField;
            }
            set {
                if ((this.languageNameField != value)) {
                    this.languageNameField = value;
                }
            }
        }
    }

}
