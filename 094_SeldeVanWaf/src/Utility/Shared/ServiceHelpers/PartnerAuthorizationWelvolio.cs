namespace SeldeVan.Waf.Utility.Shared.ServiceHelpers
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    using SybeNiaWcfServiceLibrary;

    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

    /// <summary>
    ///     An implementation of the IPartnerAuthorization and other relevant interfaces that authorizes against the Welvolio service.
    /// </summary>
    public class PartnerAuthorizationWelvolio : IPartnerAuthorization
    {
        /// <summary>
        ///     The value for tech info that may be returned if the client is independent operator.
        /// </summary>
        private const string TechInfoIdentifier = "TIMR";

        /// <summary>
        ///     The value for RMI that may be returned if the client is independent operator.
        /// </summary>
        private const string RmiIdentifier = "IsRMI";

        /// <summary>
        ///     This is used only for unit test.
        /// </summary>
        private readonly IService<IPartnerDataService> providedPartnerService;

        /// <summary>
        ///     Initializes a new instance of the <see cref="PartnerAuthorizationWelvolio" /> class.
        /// </summary>
        public PartnerAuthorizationWelvolio()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PartnerAuthorizationWelvolio"/> class.
        ///     Created to be able to unit test this class
        /// </summary>
        /// <param name="service">The partner data service that will be used.</param>
        public PartnerAuthorizationWelvolio(IService<IPartnerDataService> service)
        {
            this.providedPartnerService = service;
        }

        /// <summary>
        ///     Creates the binding.
        /// </summary>
        /// <returns>
        ///     A binding for the WCF service.
        /// </returns>
        private static Binding CreateBinding()
        {
            try
            {
                // Try to create basic HTTP binding for Welvolio.
                return new BasicHttpBinding("BasicHttpBinding");
            }
            catch
            {
                return new BasicHttpBinding { ReaderQuotas = { MaxStringContentLength = 32754 } };
            }
        }

        /// <summary>
        ///     Gets the partner service.
        /// </summary>
        /// <returns>
        ///     A new WCF proxy object.
        /// </returns>
        private IService<IPartnerDataService> GetPartnerService()
        {
            return this.providedPartnerService ?? new Service<IPartnerDataService>(CreateBinding());
        }

        /// <summary>
        ///     Checks whether this client should be executed as an independent operator or not.
        /// </summary>
        /// <returns>
        ///     True if it is an independent operator.
        /// </returns>
        private bool IsPartnerIndependentOperator()
        {
            IService<IPartnerDataService> proxyHelper = null;
            try
            {
                proxyHelper = this.GetPartnerService();

                // Make a call to the Welvolio service, to get this pc/partner
                var partner = proxyHelper.Proxy.GetPartnerSettings(new PartnerRequest());

                var setting = partner.ToArray()
                    .OfType<SybeNia.Common.Entities.PartnerSetting>()
                    .Where(p => p.ID == RmiIdentifier || p.ID == TechInfoIdentifier);

                if (setting != null)
                {
                    return setting.Any(p => string.Equals(p.Value, "true", StringComparison.OrdinalIgnoreCase));
                }
            }
            catch
            {
            }
            finally
            {
                if (proxyHelper != null)
                {
                    proxyHelper.Close();
                }
            }

            return false;
        }

        /// <summary>
        ///     A function to determine whether the current client should use email or user ID as an login identity.
        /// </summary>
        /// <returns>
        ///     If true  - email should be used oteherwise the use ID should be used as an identity.
        /// </returns>
        public bool UseEmailLogin()
        {
            // Email login is valid for independent operators only
            return this.IsPartnerIndependentOperator();
        }

        /// <summary>
        ///     Determines whether this instance is offline allowed.
        /// </summary>
        /// <returns>
        ///     Returns <b>true</b> if offline usage is allowed for this partner.
        /// </returns>
        public bool IsOfflineAllowed()
        {
            // Independent operators do not allow offline usage
            return !this.IsPartnerIndependentOperator();
        }

        /// <summary>
        ///     Determines whether a geographical verification should be done and if so what method to use.
        /// </summary>
        /// <returns>
        ///     The verification type to use.
        /// </returns>
        public GeographicalVerificationType GeographicalVerificationRequired()
        {
            return this.IsPartnerIndependentOperator()
                       ? GeographicalVerificationType.WithinEuEftaVerification
                       : GeographicalVerificationType.NoVerification;
        }

        /// <summary>
        ///     Determines whether a product verification should be done and if so what method to use.
        /// </summary>
        /// <returns>
        ///     The verification type to use.
        /// </returns>
        public ProductVerificationType ProductVerificationRequired()
        {
            return this.IsPartnerIndependentOperator()
                       ? ProductVerificationType.RmiVerification
                       : ProductVerificationType.NoVerification;
        }
    }
}
