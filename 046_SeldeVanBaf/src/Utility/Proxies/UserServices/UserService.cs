namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    ///  Represents the request content for the GetDivisions function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetDivisionsRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetDivisionsRequestType : RequestType
    {
        private UserIdentifierType user;

        public GetDivisionsRequestType()
        {
        }

        public GetDivisionsRequestType(UserIdentifierType user)
        {
            this.user = user;
        }

        /// <summary>
        /// User that is logged in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "user")]
        public UserIdentifierType User
        {
            get
            {
                return this.user;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("User");
                }
                this.user = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    ///  Represents the request content for the GetCities function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetCitiesRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetCitiesRequestType : RequestType
    {
        private string countryTag;

        private string stateShortName;

        public GetCitiesRequestType()
        {
        }

        public GetCitiesRequestType(string countryTag, string stateShortName)
        {
            this.countryTag = countryTag;
            this.stateShortName = stateShortName;
        }

        /// <summary>
        /// The country tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "countryTag")]
        public string CountryTag
        {
            get
            {
                return this.countryTag;
            }
            set
            {
                this.countryTag = value;
            }
        }

        /// <summary>
        /// The state code.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "stateShortName")]
        public string StateShortName
        {
            get
            {
                return this.stateShortName;
            }
            set
            {
                this.stateShortName = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    ///  Represents the request content for the GetStateProvinces function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetStateProvincesRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetStateProvincesRequestType : RequestType
    {
        private string countryTag;

        public GetStateProvincesRequestType()
        {
        }

        public GetStateProvincesRequestType(string countryTag)
        {
            this.countryTag = countryTag;
        }

        /// <summary>
        /// The country tag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "countryTag")]
        public string CountryTag
        {
            get
            {
                return this.countryTag;
            }
            set
            {
                this.countryTag = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    ///  Represents the request content for the GetCountries function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetCountriesRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetCountriesRequestType : RequestType
    {
        private bool sortByCountryTag;

        public GetCountriesRequestType()
        {
        }

        public GetCountriesRequestType(bool sortByCountryTag)
        {
            this.sortByCountryTag = sortByCountryTag;
        }

        /// <summary>
        /// Switch for triggering sorting by tag. This will sort result by
        ///            the countries' tags instead of country names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "sortByCountryTag")]
        public bool SortByCountryTag
        {
            get
            {
                return this.sortByCountryTag;
            }
            set
            {
                this.sortByCountryTag = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetCurrentUser function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetCurrentUserRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetCurrentUserRequestType : RequestType
    {
        private string userID;

        private string adDomain;

        public GetCurrentUserRequestType()
        {
        }

        public GetCurrentUserRequestType(string userID, string adDomain)
        {
            this.userID = userID;
            this.adDomain = adDomain;
        }

        /// <summary>
        /// User ID, either username or email.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userID")]
        public string UserID
        {
            get
            {
                return this.userID;
            }
            set
            {
                this.userID = value;
            }
        }

        /// <summary>
        /// OPTIONAL, Used to change the ad domain that will be
        ///            used to load the current user. If this has any value, application Id and hash must be filled.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "adDomain")]
        public string AdDomain
        {
            get
            {
                return this.adDomain;
            }
            set
            {
                this.adDomain = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the DeleteUserDelegation function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DeleteUserDelegationRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DeleteUserDelegationRequestType : RequestType
    {
        private string delegationPersistenceReferenceId;

        private string delegatePersistenceReferenceId;

        public DeleteUserDelegationRequestType()
        {
        }

        public DeleteUserDelegationRequestType(string delegationPersistenceReferenceId, string delegatePersistenceReferenceId)
        {
            this.delegationPersistenceReferenceId = delegationPersistenceReferenceId;
            this.delegatePersistenceReferenceId = delegatePersistenceReferenceId;
        }

        /// <summary>
        /// The persistence reference id of the delegation to delete.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "delegationPersistenceReferenceId")]
        public string DelegationPersistenceReferenceId
        {
            get
            {
                return this.delegationPersistenceReferenceId;
            }
            set
            {
                this.delegationPersistenceReferenceId = value;
            }
        }

        /// <summary>
        /// The user identifier of the user deleting the delegation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "delegatePersistenceReferenceId")]
        public string DelegatePersistenceReferenceId
        {
            get
            {
                return this.delegatePersistenceReferenceId;
            }
            set
            {
                this.delegatePersistenceReferenceId = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the CreateUserDelegation function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CreateUserDelegationRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class CreateUserDelegationRequestType : RequestType
    {
        private DelegationType delegation;

        public CreateUserDelegationRequestType()
        {
        }

        public CreateUserDelegationRequestType(DelegationType delegation)
        {
            this.delegation = delegation;
        }

        /// <summary>
        /// The delegation that contains data to create delegation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "delegation")]
        public DelegationType Delegation
        {
            get
            {
                return this.delegation;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("Delegation");
                }
                this.delegation = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the SaveUserDelegationConfiguration function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SaveUserDelegationConfigurationRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SaveUserDelegationConfigurationRequestType : RequestType
    {
        private System.Collections.Generic.List<DelegationConfigurationUpdateType> delegationConfigurationUpdate;

        public SaveUserDelegationConfigurationRequestType()
        {
        }

        public SaveUserDelegationConfigurationRequestType(System.Collections.Generic.List<DelegationConfigurationUpdateType> delegationConfigurationUpdate)
        {
            this.delegationConfigurationUpdate = delegationConfigurationUpdate;
        }

        /// <summary>
        /// The list of delegation configurations to save.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("delegationUpdate", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "delegationConfigurationUpdate")]
        public System.Collections.Generic.List<DelegationConfigurationUpdateType> DelegationConfigurationUpdate
        {
            get
            {
                return this.delegationConfigurationUpdate;
            }
            set
            {
                this.delegationConfigurationUpdate = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetUserDelegationConfiguration function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUserDelegationConfigurationRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserDelegationConfigurationRequestType : RequestType
    {
        private string userPersistenceReferenceId;

        private System.Collections.Generic.List<RoleEnum> rolesFilter;

        public GetUserDelegationConfigurationRequestType()
        {
        }

        public GetUserDelegationConfigurationRequestType(string userPersistenceReferenceId, System.Collections.Generic.List<RoleEnum> rolesFilter)
        {
            this.userPersistenceReferenceId = userPersistenceReferenceId;
            this.rolesFilter = rolesFilter;
        }

        /// <summary>
        /// Persistence reference id of the user to get the configuration in delegation.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userPersistenceReferenceId")]
        public string UserPersistenceReferenceId
        {
            get
            {
                return this.userPersistenceReferenceId;
            }
            set
            {
                this.userPersistenceReferenceId = value;
            }
        }

        /// <summary>
        /// List of roles to filter by when with delegation configuration.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("roles", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "rolesFilter")]
        public System.Collections.Generic.List<RoleEnum> RolesFilter
        {
            get
            {
                return this.rolesFilter;
            }
            set
            {
                this.rolesFilter = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the SearchUsers function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SearchUsersRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SearchUsersRequestType : RequestType
    {
        private UserSearchCriteriaType userSearchCriteria;

        public SearchUsersRequestType()
        {
        }

        public SearchUsersRequestType(UserSearchCriteriaType userSearchCriteria)
        {
            this.userSearchCriteria = userSearchCriteria;
        }

        /// <summary>
        /// The user search criteria.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userSearchCriteria")]
        public UserSearchCriteriaType UserSearchCriteria
        {
            get
            {
                return this.userSearchCriteria;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UserSearchCriteria");
                }
                this.userSearchCriteria = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetPasswordHistory function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetPasswordHistoryRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetPasswordHistoryRequestType : RequestType
    {
        private UserIdentifierType loggedInIdentifier;

        public GetPasswordHistoryRequestType()
        {
        }

        public GetPasswordHistoryRequestType(UserIdentifierType loggedInIdentifier)
        {
            this.loggedInIdentifier = loggedInIdentifier;
        }

        /// <summary>
        /// The logged in user.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "loggedInIdentifier")]
        public UserIdentifierType LoggedInIdentifier
        {
            get
            {
                return this.loggedInIdentifier;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("LoggedInIdentifier");
                }
                this.loggedInIdentifier = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the SetPasswordWithChallengeQuestions function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SetPasswordWithChallengeQuestionsRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SetPasswordWithChallengeQuestionsRequestType : RequestType
    {
        private string userId;

        private string newPassword;

        private string targetDomain;

        private System.Collections.Generic.List<ChallengeQuestionAnswerType> challengeQuestionAnswers;

        private int chQAnswerAttemptNumber;

        public SetPasswordWithChallengeQuestionsRequestType()
        {
        }

        public SetPasswordWithChallengeQuestionsRequestType(string userId, string newPassword, string targetDomain, System.Collections.Generic.List<ChallengeQuestionAnswerType> challengeQuestionAnswers, int chQAnswerAttemptNumber)
        {
            this.userId = userId;
            this.newPassword = newPassword;
            this.targetDomain = targetDomain;
            this.challengeQuestionAnswers = challengeQuestionAnswers;
            this.chQAnswerAttemptNumber = chQAnswerAttemptNumber;
        }

        /// <summary>
        /// The user id, can be either username or email.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userId")]
        public string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        /// <summary>
        /// The password to be updated.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "newPassword")]
        public string NewPassword
        {
            get
            {
                return this.newPassword;
            }
            set
            {
                this.newPassword = value;
            }
        }

        /// <summary>
        /// The target domain to update password.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "targetDomain")]
        public string TargetDomain
        {
            get
            {
                return this.targetDomain;
            }
            set
            {
                this.targetDomain = value;
            }
        }

        /// <summary>
        /// List of answers to the user's Challenge Questions.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("challengeQuestionAnswer", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "challengeQuestionAnswers")]
        public System.Collections.Generic.List<ChallengeQuestionAnswerType> ChallengeQuestionAnswers
        {
            get
            {
                return this.challengeQuestionAnswers;
            }
            set
            {
                this.challengeQuestionAnswers = value;
            }
        }

        /// <summary>
        /// Attempt number of the answer to Challenge Question.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "chQAnswerAttemptNumber")]
        public int ChQAnswerAttemptNumber
        {
            get
            {
                return this.chQAnswerAttemptNumber;
            }
            set
            {
                this.chQAnswerAttemptNumber = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Synchronise with in other environments.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SyncronisePasswordRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class SyncronisePasswordRequestType : RequestType
    {
        private string userId;

        private string newPassword;

        private string targetDomainAlreadySyncronised;

        private string targetEnvironment;

        public SyncronisePasswordRequestType()
        {
        }

        public SyncronisePasswordRequestType(string userId, string newPassword, string targetDomainAlreadySyncronised, string targetEnvironment)
        {
            this.userId = userId;
            this.newPassword = newPassword;
            this.targetDomainAlreadySyncronised = targetDomainAlreadySyncronised;
            this.targetEnvironment = targetEnvironment;
        }

        /// <summary>
        /// User ID, either username or email.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userId")]
        public string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        /// <summary>
        /// The password to the user.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "newPassword")]
        public string NewPassword
        {
            get
            {
                return this.newPassword;
            }
            set
            {
                this.newPassword = value;
            }
        }

        /// <summary>
        /// The domain that is already syncronised.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "targetDomainAlreadySyncronised")]
        public string TargetDomainAlreadySyncronised
        {
            get
            {
                return this.targetDomainAlreadySyncronised;
            }
            set
            {
                this.targetDomainAlreadySyncronised = value;
            }
        }

        /// <summary>
        /// The environment where needs to be sync.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "targetEnvironment")]
        public string TargetEnvironment
        {
            get
            {
                return this.targetEnvironment;
            }
            set
            {
                this.targetEnvironment = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetUsersInfo function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUsersInfoRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUsersInfoRequestType : RequestType
    {
        private System.Collections.Generic.List<UserIdentifierType> userIdentifiers;

        public GetUsersInfoRequestType()
        {
        }

        public GetUsersInfoRequestType(System.Collections.Generic.List<UserIdentifierType> userIdentifiers)
        {
            this.userIdentifiers = userIdentifiers;
        }

        /// <summary>
        /// Unique user identifier. Either username or email.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("userIdentifier", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "userIdentifiers")]
        public System.Collections.Generic.List<UserIdentifierType> UserIdentifiers
        {
            get
            {
                return this.userIdentifiers;
            }
            set
            {
                this.userIdentifiers = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the UpdateUserProfileInfo function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UpdateUserProfileInfoRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UpdateUserProfileInfoRequestType : RequestType
    {
        private System.Collections.Generic.List<ProfileInfoType> profileInfoTypes;

        public UpdateUserProfileInfoRequestType()
        {
        }

        public UpdateUserProfileInfoRequestType(System.Collections.Generic.List<ProfileInfoType> profileInfoTypes)
        {
            this.profileInfoTypes = profileInfoTypes;
        }

        /// <summary>
        /// Collection of user identifiers for each user that should have its profile info updated.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("profileInfo", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "profileInfoTypes")]
        public System.Collections.Generic.List<ProfileInfoType> ProfileInfoTypes
        {
            get
            {
                return this.profileInfoTypes;
            }
            set
            {
                this.profileInfoTypes = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetUserProfileInfos function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUserProfileInfosRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserProfileInfosRequestType : RequestType
    {
        private string profileCategory;
        
        private System.Collections.Generic.List<ProfileSettingType> profileSettings;
        
        public GetUserProfileInfosRequestType()
        {
        }
        
        public GetUserProfileInfosRequestType(string profileCategory, System.Collections.Generic.List<ProfileSettingType> profileSettings)
        {
            this.profileCategory = profileCategory;
            this.profileSettings = profileSettings;
        }
        
        /// <summary>
        /// The profile category.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="profileCategory")]
        public string ProfileCategory
        {
            get
            {
                return this.profileCategory;
            }
            set
            {
                this.profileCategory = value;
            }
        }
        
        /// <summary>
        /// List of Profile Setting name to get, can be NULL or Empty to query all settings
        ///            for Category.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("profileSetting", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName="profileSettings")]
        public System.Collections.Generic.List<ProfileSettingType> ProfileSettings
        {
            get
            {
                return this.profileSettings;
            }
            set
            {
                this.profileSettings = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the user for which the assignment list is being requested.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUserAssignmentsRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserAssignmentsRequestType : RequestType
    {
        private UserIdentifierType userIdentifier;
        
        public GetUserAssignmentsRequestType()
        {
        }
        
        public GetUserAssignmentsRequestType(UserIdentifierType userIdentifier)
        {
            this.userIdentifier = userIdentifier;
        }
        
        /// <summary>
        /// User Identifier
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="userIdentifier")]
        public UserIdentifierType UserIdentifier
        {
            get
            {
                return this.userIdentifier;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UserIdentifier");
                }
                this.userIdentifier = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetSubordinatesForUser function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetSubordinatesForUserRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetSubordinatesForUserRequestType : RequestType
    {
        private UserIdentifierType userIdentifier;
        
        public GetSubordinatesForUserRequestType()
        {
        }
        
        public GetSubordinatesForUserRequestType(UserIdentifierType userIdentifier)
        {
            this.userIdentifier = userIdentifier;
        }
        
        /// <summary>
        /// The identifier of the user to get subordinates for.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="userIdentifier")]
        public UserIdentifierType UserIdentifier
        {
            get
            {
                return this.userIdentifier;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UserIdentifier");
                }
                this.userIdentifier = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the content of the GetUserInfo request type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUserInfoRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUserInfoRequestType : RequestType
    {
        private UserIdentifierType userIdentifier;

        public GetUserInfoRequestType()
        {
        }

        public GetUserInfoRequestType(UserIdentifierType userIdentifier)
        {
            this.userIdentifier = userIdentifier;
        }

        /// <summary>
        /// Get user data.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "userIdentifier")]
        public UserIdentifierType UserIdentifier
        {
            get
            {
                return this.userIdentifier;
            }
            set
            {
                if ((value == null))
                {
                    throw new System.ArgumentNullException("UserIdentifier");
                }
                this.userIdentifier = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the request content for the GetUsers function.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GetUsersRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetUsersRequestType : RequestType
    {
        private System.Collections.Generic.List<UserIdentifierType> userIdentifiers;

        public GetUsersRequestType()
        {
        }

        public GetUsersRequestType(System.Collections.Generic.List<UserIdentifierType> userIdentifiers)
        {
            this.userIdentifiers = userIdentifiers;
        }

        /// <summary>
        /// Unique user identifier. Either username or email.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("userIdentifier", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayAttribute(ElementName = "userIdentifiers")]
        public System.Collections.Generic.List<UserIdentifierType> UserIdentifiers
        {
            get
            {
                return this.userIdentifiers;
            }
            set
            {
                this.userIdentifiers = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the content of the AuthenticateUser request type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="AuthenticateUserRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class AuthenticateUserRequestType : RequestType
    {
        private string domain;

        private string uId;

        private string password;

        public AuthenticateUserRequestType()
        {
        }

        public AuthenticateUserRequestType(string domain, string uId, string password)
        {
            this.domain = domain;
            this.uId = uId;
            this.password = password;
        }

        /// <summary>
        /// Domain.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "domain")]
        public string Domain
        {
            get
            {
                return this.domain;
            }
            set
            {
                this.domain = value;
            }
        }

        /// <summary>
        /// Username.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "uId")]
        public string UId
        {
            get
            {
                return this.uId;
            }
            set
            {
                this.uId = value;
            }
        }

        /// <summary>
        /// Password.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "password")]
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }
    }
}
namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    /// <summary>
    /// Represents the content of the ValidatePassword request type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ValidatePasswordRequestType", Namespace="urn:torronix:names:UserAdm:Services:Types:2:" +
        "6")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class ValidatePasswordRequestType : RequestType
    {
        private string uid;

        private string password;

        public ValidatePasswordRequestType()
        {
        }

        public ValidatePasswordRequestType(string uid, string password)
        {
            this.uid = uid;
            this.password = password;
        }

        /// <summary>
        /// Username.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "uid")]
        public string Uid
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = value;
            }
        }

        /// <summary>
        /// Password to validate.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "password")]
        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }
    }
}
