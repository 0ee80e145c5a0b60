using System.Web.Services;

namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", TypeName = "ErrorMessage")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ErrorMessage
    {

        private string loggingRefIdField;

        private string businessErrCodeField;

        private string valueField;

        public ErrorMessage()
        {
        }

        public ErrorMessage(
            string loggingRefId,
            string businessErrCode,
            string value)
        {
            this.loggingRefIdField = loggingRefId;
            this.businessErrCodeField = businessErrCode;
            this.valueField = value;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "loggingRefId")]
        public string LoggingRefId
        {
            get
            {
                return this.loggingRefIdField;
            }
            set
            {
                if ((this.loggingRefIdField != value))
                {
                    this.loggingRefIdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "businessErrCode")]
        public string BusinessErrCode
        {
            get
            {
                return this.businessErrCodeField;
            }
            set
            {
                if ((this.businessErrCodeField != value))
                {
                    this.businessErrCodeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                if ((this.valueField != value))
                {
                    this.valueField = value;
                }
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAuthorizationDatesResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAuthenticationDeviceResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAttributeDetailsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDivisionsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCitiesResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetStateProvincesResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCountriesResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCurrentUserResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPreferredLanguagesResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserDelegationConfigurationResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchUsersResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPasswordHistoryResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetPasswordWithChallengeQuestionsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUsersInfoResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserProfileInfosResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserAssignmentsResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubordinatesForUserResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserInfoResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUsersResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthenticateUserResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GenerateRandomPasswordResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidatePasswordResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetPasswordResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListUsersResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetAccountStatusResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetUserResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateUserResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IsUserActingInRoleResponseType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPendingOperationStatusResponseType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", TypeName = "ResponseType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ResponseType
    {

        private System.Collections.Generic.List<ErrorMessage> errorMessageField;

        private string operationIdField;

        private StatusCodeEnum statusField;

        private ErrorCodeEnum errorField;

        private bool errorFieldSpecified;

        public ResponseType()
        {
        }

        public ResponseType(
            System.Collections.Generic.List<ErrorMessage> errorMessage,
            string operationId,
            StatusCodeEnum status,
            ErrorCodeEnum error,
            bool errorSpecified)
        {
            this.errorMessageField = errorMessage;
            this.operationIdField = operationId;
            this.statusField = status;
            this.errorField = error;
            this.errorFieldSpecified = errorSpecified;
        }

        [System.Xml.Serialization.XmlElementAttribute("errorMessage")]
        public System.Collections.Generic.List<ErrorMessage> ErrorMessage
        {
            get
            {
                return this.errorMessageField;
            }
            set
            {
                if ((this.errorMessageField != value))
                {
                    this.errorMessageField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "operationId")]
        public string OperationId
        {
            get
            {
                return this.operationIdField;
            }
            set
            {
                if ((this.operationIdField != value))
                {
                    this.operationIdField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "status")]
        public StatusCodeEnum Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                if ((this.statusField != value))
                {
                    this.statusField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "error")]
        public ErrorCodeEnum Error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                if ((this.errorField != value))
                {
                    this.errorField = value;
                    this.errorFieldSpecified = true;
                }
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErrorSpecified
        {
            get
            {
                return this.errorFieldSpecified;
            }
            set
            {
                if ((this.errorFieldSpecified != value))
                {
                    this.errorFieldSpecified = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", TypeName = "GetUserAuthorizationDatesResponseType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserAuthorizationDatesResponseType : ResponseType
    {

        private System.Collections.Generic.List<UserAttributeType> userAuthorizationDateAttributesField;

        public GetUserAuthorizationDatesResponseType()
        {
        }

        public GetUserAuthorizationDatesResponseType(
            System.Collections.Generic.List<UserAttributeType> userAuthorizationDateAttributes)
        {
            this.userAuthorizationDateAttributesField = userAuthorizationDateAttributes;
        }

        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "userAuthorizationDateAttributes")]
        [System.Xml.Serialization.XmlArrayItemAttribute("userAttribute", IsNullable = false)]
        public System.Collections.Generic.List<UserAttributeType> UserAuthorizationDateAttributes
        {
            get
            {
                return this.userAuthorizationDateAttributesField;
            }
            set
            {
                if ((this.userAuthorizationDateAttributesField != value))
                {
                    this.userAuthorizationDateAttributesField = value;
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6", TypeName = "GetUserAuthenticationDeviceResponseType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserAuthenticationDeviceResponseType : ResponseType
    {

        private UserAttributeType userAuthenticationDeviceAttributeField;

        private System.Collections.Generic.List<AccountType> accountsField;

        public GetUserAuthenticationDeviceResponseType()
        {
        }

        public GetUserAuthenticationDeviceResponseType(
            UserAttributeType userAuthenticationDeviceAttribute,
            System.Collections.Generic.List<AccountType> accounts)
        {
            this.userAuthenticationDeviceAttributeField = userAuthenticationDeviceAttribute;
            this.accountsField = accounts;
        }

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userAuthenticationDeviceAttribute")]
        public UserAttributeType UserAuthenticationDeviceAttribute
        {
            get
            {
                return this.userAuthenticationDeviceAttributeField;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UserAuthenticationDeviceAttribute");
                }
                if (((object)this.userAuthenticationDeviceAttributeField != (object)value))
                {
                    this.userAuthenticationDeviceAttributeField = value;
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("accounts")]
        public System.Collections.Generic.List<AccountType> Accounts
        {
            get
            {
                return this.accountsField;
            }
            set
            {
                if ((this.accountsField != value))
                {
                    this.accountsField = value;
                }
            }
        }
    }
}
