namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    /// <summary>Indicates how reliable the product information is.</summary>
    public enum InformationReliability
    {
        /// <summary>Strong reliability.</summary>
        Strong = 0,

        /// <summary>Weak reliability.</summary>
        Weak = 1,

        /// <summary>All product information could be read (the product service's Full).</summary>
        Full = Strong,

        /// <summary>Only part of the product information could be read.</summary>
        Partial = Weak
    }

    /// <summary>Lock status of a node.</summary>
    public enum NodeLockStatusEnum
    {
        /// <summary>No lock.</summary>
        None = 0,

        /// <summary>Ordered.</summary>
        Ordered = 1,

        /// <summary>Delivered.</summary>
        Delivered = 2,

        /// <summary>Confirmed.</summary>
        Confirmed = 3
    }

    /// <summary>Type of operation.</summary>
    public enum OperationTypeEnum
    {
        Update = 0,
        Refresh = 1,
        Replace = 2,
        Campaign = 3,
        ChangeLanguage = 4,
        Warehouse = 5,
        ForceVDA = 6,
        Kit = 7,
        PreReleaseVerification = 8,
        OfflineKit = 9,
        ResolveProduct = 10,
        ResolveNode = 11,
        ServiceKit = 12,
        SingleUpdate = 13
    }

    /// <summary>Production type of a chassis.</summary>
    public enum ProductionType
    {
        Unknown = 0,
        NormalChassis = 1,
        DevelopmentChassis = 2,
        DesignChassis = 3,
        NotApplicable = 4
    }

    /// <summary>Communication protocol of a node.</summary>
    public enum Protocol
    {
        Unknown = 0,
        Iso15765 = 1,
        Iso14230 = 2,
        Iso9141 = 3,
        SaeJ1587 = 4,
        SaeJ1939 = 5
    }

    /// <summary>State of remote software download.</summary>
    public enum RemoteSoftwareDownloadState
    {
        /// <summary>No package pending.</summary>
        NoPackage = 0,

        /// <summary>A parameter package is pending.</summary>
        PendingParameterPackage = 1,

        /// <summary>A software package is pending.</summary>
        PendingSoftwarePackage = 2
    }
}
