#pragma warning disable 1591

namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="BusinessRoleEnum")]
    public enum BusinessRoleEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("serviceOwner")]
        ServiceOwner,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("serviceAdministrator")]
        ServiceAdministrator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("manager")]
        Manager,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("customApprover1")]
        CustomApprover1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("customApprover2")]
        CustomApprover2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("customApprover3")]
        CustomApprover3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("customApprover4")]
        CustomApprover4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("customApprover5")]
        CustomApprover5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("user")]
        User,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ErrorCodeEnum")]
    public enum ErrorCodeEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("malformedRequest")]
        MalformedRequest,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("unsupportedOperation")]
        UnsupportedOperation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("unsupportedIdentifierType")]
        UnsupportedIdentifierType,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("noSuchIdentifier")]
        NoSuchIdentifier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("customError")]
        CustomError,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("unsupportedExecutionMode")]
        UnsupportedExecutionMode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("invalidContainment")]
        InvalidContainment,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("noSuchRequest")]
        NoSuchRequest,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("unsupportedSelectionType")]
        UnsupportedSelectionType,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("resultSetToLarge")]
        ResultSetToLarge,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("unsupportedProfile")]
        UnsupportedProfile,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("invalidIdentifier")]
        InvalidIdentifier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("alreadyExists")]
        AlreadyExists,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("containerNotEmpty")]
        ContainerNotEmpty,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pendingOperationFailed")]
        PendingOperationFailed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="FulfillableRolesEnum")]
    public enum FulfillableRolesEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("serviceOwner")]
        ServiceOwner,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("serviceAdministrator")]
        ServiceAdministrator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("manager")]
        Manager,
    }
    
    /// <remarks/>
    public interface IUserServices26 {
        
        /// <remarks/>
        ResponseType ChangePassword(ChangePasswordRequestType changePasswordRequest);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="PersonCategoryEnum")]
    public enum PersonCategoryEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("employee")]
        Employee,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("consultant")]
        Consultant,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("notKnown")]
        NotKnown,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("external")]
        External,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("consumersOrCustomers")]
        ConsumersOrCustomers,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("seldeVanCustomer")]
        SeldeVanCustomer,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("functional")]
        Functional,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pcClient")]
        PcClient,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("systemID")]
        SystemID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("emergency")]
        Emergency,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("testID")]
        TestID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("groupID")]
        GroupID,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("groupIDExternal")]
        GroupIDExternal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="PasswordSetReasonCodeEnum")]
    public enum PasswordSetReasonCodeEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("challengeQuestions")]
        ChallengeQuestions,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("administrativeRights")]
        AdministrativeRights,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("trustedSystem")]
        TrustedSystem,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="RoleEnum")]
    public enum RoleEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("serviceOwner")]
        ServiceOwner,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("serviceAdministrator")]
        ServiceAdministrator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("manager")]
        Manager,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="SetPasswordWithChQFailureCodeEnum")]
    public enum SetPasswordWithChQFailureCodeEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("errorSettingPassword")]
        ErrorSettingPassword,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("invalidChQAnswers")]
        InvalidChQAnswers,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("chQAnswerAttemptsExceededLimit")]
        ChQAnswerAttemptsExceededLimit,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="StatusCodeEnum")]
    public enum StatusCodeEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("success")]
        Success,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("failure")]
        Failure,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pending")]
        Pending,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="UserStatusEnum")]
    public enum UserStatusEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("active")]
        Active,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("inactive")]
        Inactive,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("expired")]
        Expired,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="DigiPassType")]
    public enum DigiPassType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("None")]
        None,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("DP300")]
        DP300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("GO1")]
        GO1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="AttributeNameEnum")]
    public enum AttributeNameEnum {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("displayName")]
        DisplayName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("givenName")]
        GivenName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("surName")]
        SurName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("preferredFirstName")]
        PreferredFirstName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("manager")]
        Manager,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("assistant")]
        Assistant,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("authorisationEndDate")]
        AuthorisationEndDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("authorisationStartDate")]
        AuthorisationStartDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("countryTag")]
        CountryTag,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("countryName")]
        CountryName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("companyName")]
        CompanyName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("consultantCompanyName")]
        ConsultantCompanyName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("costCentre")]
        CostCentre,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("department")]
        Department,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("division")]
        Division,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("employmentEndDate")]
        EmploymentEndDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("employmentStartDate")]
        EmploymentStartDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("facsimileTelephoneNumber")]
        FacsimileTelephoneNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("forcedAuthorisationEndDate")]
        ForcedAuthorisationEndDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("forcedAuthorisationStartDate")]
        ForcedAuthorisationStartDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("generationQualifier")]
        GenerationQualifier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("houseIdentifier")]
        HouseIdentifier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("initials")]
        Initials,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("localityName")]
        LocalityName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("eMailAddresses")]
        EMailAddresses,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("mobilePhoneNumber")]
        MobilePhoneNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("middleName")]
        MiddleName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("otherOfficePhoneNumber")]
        OtherOfficePhoneNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("pagerNumber")]
        PagerNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("personalTitle")]
        PersonalTitle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("postalAddress")]
        PostalAddress,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("physicalDeliveryOfficeName")]
        PhysicalDeliveryOfficeName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("postalCode")]
        PostalCode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("preferredLanguage")]
        PreferredLanguage,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("roomNumber")]
        RoomNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("stateOrProvince")]
        StateOrProvince,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("streetAddress")]
        StreetAddress,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("address")]
        Address,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("telephoneNumber")]
        TelephoneNumber,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("title")]
        Title,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("usadActiveMailAddresses")]
        UsadActiveMailAddresses,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("usadMailDisplayName")]
        UsadMailDisplayName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("usadRoleCategories")]
        UsadRoleCategories,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("torronixOrganisation")]
        TorronixOrganisation,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("torronixOrganisationId")]
        TorronixOrganisationId,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("authenticationDevice")]
        AuthenticationDevice,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void ChangePasswordCompletedEventHandler(object sender, ChangePasswordCompletedEventArgs e);
}
#pragma warning restore 1591
