namespace SeldeVan.Waf.Utility.Shared
{
    using System.ServiceModel.Channels;

    /// <summary>
    /// Represents various identity name for the clients that connect to WAF.
    /// </summary>
    public class IdentityNames
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="IdentityNames" /> class from being created.
        /// By locking the constructor scope to private, inheritance of this class will not happen.
        /// </summary>
        private IdentityNames()
        {
        }

        /// <summary>
        /// Represents the WAF core UI identity.
        /// </summary>
        public static readonly string WafCoreUi = "R003_Waf.Core.Ui";

        /// <summary>
        /// Represents the WAF service management identity.
        /// </summary>
        public static readonly string WafServiceManager = "R003_Waf.ServiceManager";

        /// <summary>
        /// Represents the WAF utility identity.
        /// </summary>
        public static readonly string WafUtility = "R003_Waf.Utility";

        /// <summary>
        /// Represents the WAF vehicle UI identity.
        /// </summary>
        public static readonly string WafVehicleUi = "R018_Waf.Vehicle.Ui";

        /// <summary>
        /// Represents the WAF vehicle service identity.
        /// </summary>
        public static readonly string WafVehicleService = "R003_Waf.Vehicle.Service";

        /// <summary>
        /// Represents the WAF feedback identity.
        /// </summary>
        public static readonly string WafFeedback = "R003_Waf.Feedback";

        /// <summary>
        /// Represents the WAF configuration file identity.
        /// </summary>
        public static readonly string WafVcads = "vpro_Waf.Vcads";
    }
}
