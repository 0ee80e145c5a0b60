using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;

namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    #region ComputerType

    [XmlType(TypeName = "ComputerType", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ComputerType
    {
        #region Private fields

        private string name;

        private AccountType managedBy;

        private string assetID;

        private SecurityPrincipalType securityPrincipal;

        private string orgPath;

        private string targetPath;

        private string computerContainerPath;

        private string computerPath;

        private string computerDn;

        #endregion

        #region Public constructors

        /// <remarks />
        public ComputerType()
        {
        }

        /// <remarks />
        public ComputerType(string name, AccountType managedBy, string assetID, SecurityPrincipalType securityPrincipal, string orgPath, string targetPath, string computerContainerPath, string computerPath, string computerDn)
        {
            this.name = name;
            this.managedBy = managedBy;
            this.assetID = assetID;
            this.securityPrincipal = securityPrincipal;
            this.orgPath = orgPath;
            this.targetPath = targetPath;
            this.computerContainerPath = computerContainerPath;
            this.computerPath = computerPath;
            this.computerDn = computerDn;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlElement(ElementName = "name")]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                if ((this.name != value))
                {
                    this.name = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "managedBy")]
        public AccountType ManagedBy
        {
            get
            {
                return this.managedBy;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("ManagedBy");
                }
                if ((this.managedBy != value))
                {
                    this.managedBy = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "assetID")]
        public string AssetID
        {
            get
            {
                return this.assetID;
            }
            set
            {
                if ((this.assetID != value))
                {
                    this.assetID = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "securityPrincipal")]
        public SecurityPrincipalType SecurityPrincipal
        {
            get
            {
                return this.securityPrincipal;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("SecurityPrincipal");
                }
                if ((this.securityPrincipal != value))
                {
                    this.securityPrincipal = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "orgPath")]
        public string OrgPath
        {
            get
            {
                return this.orgPath;
            }
            set
            {
                if ((this.orgPath != value))
                {
                    this.orgPath = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "targetPath")]
        public string TargetPath
        {
            get
            {
                return this.targetPath;
            }
            set
            {
                if ((this.targetPath != value))
                {
                    this.targetPath = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "computerContainerPath")]
        public string ComputerContainerPath
        {
            get
            {
                return this.computerContainerPath;
            }
            set
            {
                if ((this.computerContainerPath != value))
                {
                    this.computerContainerPath = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "computerPath")]
        public string ComputerPath
        {
            get
            {
                return this.computerPath;
            }
            set
            {
                if ((this.computerPath != value))
                {
                    this.computerPath = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "computerDn")]
        public string ComputerDn
        {
            get
            {
                return this.computerDn;
            }
            set
            {
                if ((this.computerDn != value))
                {
                    this.computerDn = value;
                }
            }
        }

        #endregion
    }

    #endregion

    #region SecurityPrincipalType

    [XmlType(TypeName = "SecurityPrincipalType", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SecurityPrincipalType
    {
        #region Private fields

        private AccountType account;

        private RoleType role;

        private ComputerType computer;

        private string securityPrincipalDn;

        #endregion

        #region Public constructors

        /// <remarks />
        public SecurityPrincipalType()
        {
        }

        /// <remarks />
        public SecurityPrincipalType(AccountType account, RoleType role, ComputerType computer, string securityPrincipalDn)
        {
            this.account = account;
            this.role = role;
            this.computer = computer;
            this.securityPrincipalDn = securityPrincipalDn;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlElement(ElementName = "account")]
        public AccountType Account
        {
            get
            {
                return this.account;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Account");
                }
                if ((this.account != value))
                {
                    this.account = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "role")]
        public RoleType Role
        {
            get
            {
                return this.role;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Role");
                }
                if ((this.role != value))
                {
                    this.role = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "computer")]
        public ComputerType Computer
        {
            get
            {
                return this.computer;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Computer");
                }
                if ((this.computer != value))
                {
                    this.computer = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "securityPrincipalDn")]
        public string SecurityPrincipalDn
        {
            get
            {
                return this.securityPrincipalDn;
            }
            set
            {
                if ((this.securityPrincipalDn != value))
                {
                    this.securityPrincipalDn = value;
                }
            }
        }

        #endregion
    }

    #endregion

    #region RoleType

    [XmlType(TypeName = "RoleType", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class RoleType
    {
        #region Private fields

        private BusinessRoleEnum businessRoles;

        private string roleId;

        private string roleDn;

        #endregion

        #region Public constructors

        /// <remarks />
        public RoleType()
        {
        }

        /// <remarks />
        public RoleType(BusinessRoleEnum businessRoles, string roleId, string roleDn)
        {
            this.businessRoles = businessRoles;
            this.roleId = roleId;
            this.roleDn = roleDn;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlElement(ElementName = "businessRoles")]
        public BusinessRoleEnum BusinessRoles
        {
            get
            {
                return this.businessRoles;
            }
            set
            {
                if ((this.businessRoles != value))
                {
                    this.businessRoles = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "roleId")]
        public string RoleId
        {
            get
            {
                return this.roleId;
            }
            set
            {
                if ((this.roleId != value))
                {
                    this.roleId = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "roleDn")]
        public string RoleDn
        {
            get
            {
                return this.roleDn;
            }
            set
            {
                if ((this.roleDn != value))
                {
                    this.roleDn = value;
                }
            }
        }

        #endregion
    }

    #endregion

    #region OptionalAuthenticationDeviceList

    [XmlType(TypeName = "OptionalAuthenticationDeviceList", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OptionalAuthenticationDeviceList
    {
        #region Private fields

        private List<AuthenticationDeviceType> value;

        private bool valueSpecified1;

        #endregion

        #region Public constructors

        /// <remarks />
        public OptionalAuthenticationDeviceList()
        {
        }

        /// <remarks />
        public OptionalAuthenticationDeviceList(List<AuthenticationDeviceType> value, bool valueSpecified1)
        {
            this.value = value;
            this.valueSpecified1 = valueSpecified1;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlArray(ElementName = "value")]
        [XmlArrayItem("device", IsNullable = false)]
        public List<AuthenticationDeviceType> Value
        {
            get
            {
                return this.value;
            }
            set
            {
                if ((this.value != value))
                {
                    this.value = value;
                }
            }
        }

        /// <remarks />
        [XmlElement("valueSpecified")]
        public bool ValueSpecified1
        {
            get
            {
                return this.valueSpecified1;
            }
            set
            {
                if ((this.valueSpecified1 != value))
                {
                    this.valueSpecified1 = value;
                }
            }
        }

        #endregion
    }

    #endregion

    #region AuthenticationDeviceType

    [XmlType(TypeName = "AuthenticationDeviceType", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AuthenticationDeviceType
    {
        #region Private fields

        private DigiPassType digiPassType;

        private string digipassSerialNumber;

        #endregion

        #region Public constructors

        /// <remarks />
        public AuthenticationDeviceType()
        {
        }

        /// <remarks />
        public AuthenticationDeviceType(DigiPassType digiPassType, string digipassSerialNumber)
        {
            this.digiPassType = digiPassType;
            this.digipassSerialNumber = digipassSerialNumber;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlElement(ElementName = "digiPassType")]
        public DigiPassType DigiPassType
        {
            get
            {
                return this.digiPassType;
            }
            set
            {
                if ((this.digiPassType != value))
                {
                    this.digiPassType = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "digipassSerialNumber")]
        public string DigipassSerialNumber
        {
            get
            {
                return this.digipassSerialNumber;
            }
            set
            {
                if ((this.digipassSerialNumber != value))
                {
                    this.digipassSerialNumber = value;
                }
            }
        }

        #endregion
    }

    #endregion

    #region PartnerIdType

    [XmlType(TypeName = "PartnerIdType", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PartnerIdType
    {
        #region Private fields

        private string identifierType;

        private string identifierValue;

        #endregion

        #region Public constructors

        /// <remarks />
        public PartnerIdType()
        {
        }

        /// <remarks />
        public PartnerIdType(string identifierType, string identifierValue)
        {
            this.identifierType = identifierType;
            this.identifierValue = identifierValue;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlAttribute(AttributeName = "identifierType")]
        public string IdentifierType
        {
            get
            {
                return this.identifierType;
            }
            set
            {
                if ((this.identifierType != value))
                {
                    this.identifierType = value;
                }
            }
        }

        /// <remarks />
        [XmlAttribute(AttributeName = "identifierValue")]
        public string IdentifierValue
        {
            get
            {
                return this.identifierValue;
            }
            set
            {
                if ((this.identifierValue != value))
                {
                    this.identifierValue = value;
                }
            }
        }

        #endregion
    }

    #endregion

    #region AccountInfoType

    [XmlType(TypeName = "AccountInfoType", Namespace = "urn:torronix:names:UserAdm:Services:Types:2:6")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.4927")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AccountInfoType
    {
        #region Private fields

        private List<AccountStatusEnum> accountStatus;

        private DateTime lastLogin;

        private string targetEnvironment;

        #endregion

        #region Public constructors

        /// <remarks />
        public AccountInfoType()
        {
        }

        /// <remarks />
        public AccountInfoType(List<AccountStatusEnum> accountStatus, DateTime lastLogin, string targetEnvironment)
        {
            this.accountStatus = accountStatus;
            this.lastLogin = lastLogin;
            this.targetEnvironment = targetEnvironment;
        }

        #endregion

        #region Public properties

        /// <remarks />
        [XmlElement("accountStatus")]
        public List<AccountStatusEnum> AccountStatus
        {
            get
            {
                return this.accountStatus;
            }
            set
            {
                if ((this.accountStatus != value))
                {
                    this.accountStatus = value;
                }
            }
        }

        /// <remarks />
        [XmlElement(ElementName = "lastLogin")]
        public DateTime LastLogin
        {
            get
            {
                return this.lastLogin;
            }
            set
            {
                if ((this.lastLogin != value))
                {
                    this.lastLogin = value;
                }
            }
        }

        /// <remarks />
        [XmlAttribute(AttributeName = "targetEnvironment")]
        public string TargetEnvironment
        {
            get
            {
                return this.targetEnvironment;
            }
            set
            {
                if ((this.targetEnvironment != value))
                {
                    this.targetEnvironment = value;
                }
            }
        }

        #endregion
    }

    #endregion
}
