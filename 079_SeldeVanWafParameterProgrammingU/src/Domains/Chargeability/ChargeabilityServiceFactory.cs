/*
 * Builds chargeability services on demand. The proxy factory is checked for null once in the
 * constructor and kept, then handed to every ChargeabilityService that Create returns, so all of
 * them share it.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability
{
    internal class ChargeabilityServiceFactory : IChargeabilityServiceFactory
    {
        #region Instance Fields

        private readonly IESWMServiceProxyFactory eswmServiceProxyFactory;

        #endregion Instance Fields

        #region Init

        public ChargeabilityServiceFactory(IESWMServiceProxyFactory eswmServiceProxyFactory)
        {
            if (eswmServiceProxyFactory == null) throw new ArgumentNullException("eswmServiceProxyFactory");
            this.eswmServiceProxyFactory = eswmServiceProxyFactory;
        }

        #endregion Init

        #region IChargeabilityServiceFactory Members

        public IChargeabilityService Create()
        {
            // Each call returns a new instance, and nothing is cached here.
            return new ChargeabilityService(this.eswmServiceProxyFactory);
        }

        #endregion
    }
}
