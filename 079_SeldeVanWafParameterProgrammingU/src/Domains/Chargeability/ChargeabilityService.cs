/*
 * Asks the ESWM service, for one company, whether each parameter is chargeable and what its
 * commercial part number is. One request item is built per distinct parameter code, carrying the
 * parameter's electrical architecture. The request is sent in a single call, and each response
 * item is mapped back to its parameter through a code-keyed dictionary. Failures surface as
 * ChargeabilityException, except that proxy exceptions with a known reason are first turned into a
 * specific exception by HandleException.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.EswManagement.Services;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability.Exceptions;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService;

    /// <summary>
    /// Service to retrieve parameter chargeability information.
    /// </summary>
    internal sealed class ChargeabilityService : IChargeabilityService
    {
        /// <summary>
        /// A new proxy is created from this factory on each GetParameterChargeability call.
        /// </summary>
        private readonly IESWMServiceProxyFactory proxyFactory;

        public ChargeabilityService(IESWMServiceProxyFactory factory)
        {
            this.proxyFactory = factory;
        }

        /// <summary>
        /// Get a list of parameter chargeability from a list of parameters.
        /// </summary>
        /// <param name="parameters">List of parameters.</param>
        /// <param name="companyCode">Company Code</param>
        /// <returns>List of parameter chargeability information.</returns>
        public IEnumerable<IParameterChargeability> GetParameterChargeability(IEnumerable<IParameter> parameters, string companyCode)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceBusinessTask("Verifying chargeability information");

            // Distinct compares IParameter instances by their default equality, so two different
            // objects with the same Code make ToDictionary throw ArgumentException. That happens
            // outside the try, so it is not wrapped in ChargeabilityException.
            Dictionary<string, IParameter> paramDictionary = parameters.Distinct().ToDictionary(p => p.Code);
            IESWMServiceProxy service = this.proxyFactory.Create();

            CommercialPartNumberRequest commercialPartNumberRequest = new CommercialPartNumberRequest();
            commercialPartNumberRequest.ParameterCodes = new List<CommercialPartRequestItem>();
            commercialPartNumberRequest.CompanyCode = companyCode;

            foreach (IParameter param in paramDictionary.Values)
            {
                CommercialPartRequestItem requestedParameter = new CommercialPartRequestItem 
                                                                    { 
                                                                        ArchitectureType = ConvertElectricalArchitectureType(param.ElectricalArchitecture),
                                                                        ParameterCode = param.Code
                                                                    };
                commercialPartNumberRequest.ParameterCodes.Add(requestedParameter);
            }
                       
            try
            {
                var response = service.GetChargeabilityInformation(commercialPartNumberRequest);
                var parameterChargeability = new List<IParameterChargeability>();

                foreach (var commercialPartResponse in response.CommercialPartNumbers)
                {
                    // The indexer throws KeyNotFoundException for a code the service returns but
                    // that was not requested. Requested codes missing from the response are simply
                    // absent from the result.
                    var param = paramDictionary[commercialPartResponse.ParameterCode];
                    // Any status other than Chargeable counts as not chargeable.
                    bool isChargeable = commercialPartResponse.CommercialPartStatus == CommercialPartStatus.Chargeable;
                    parameterChargeability.Add(new ParameterChargeability(param, isChargeable, commercialPartResponse.CommercialPartNumber));
                }

                Tracer.TraceVerboseLeaving();
                Tracer.TraceBusinessTask("Chargeability information verified - OK - {0}", string.Join(",", parameterChargeability.Select(p => p.Parameter.Code)));
                return parameterChargeability;
            }
            catch (ESWMServiceProxyException ex)
            {
                Tracer.TraceBusinessTask("Chargeability information verified - NOK");
                // HandleException throws for its five known reasons, so the next line runs only
                // for other reasons. An exception thrown inside this catch is not caught by the
                // sibling catch clauses below.
                this.HandleException(ex);
                throw new ChargeabilityException(string.Empty, ex);
            }
            catch (KeyNotFoundException ex)
            {
                Tracer.TraceBusinessTask("Chargeability information verified - NOK");
                throw new ChargeabilityException("Parameter Not Found in Collection", ex);
            }
            catch (Exception ex)
            {
                Tracer.TraceBusinessTask("Chargeability information verified - NOK");
                throw new ChargeabilityException(string.Empty, ex);
            }
        }

        /// <summary>
        /// Handles ESWM service proxy exceptions.
        /// </summary>
        /// <param name="exception">ESWM service proxy exception.</param>
        internal void HandleException(ESWMServiceProxyException exception)
        {
            // For reasons not listed here the method returns normally, and the caller throws
            // ChargeabilityException itself.
            switch (exception.Reason)
            {
                case ESWMServiceProxyExceptionReason.InvalidParameter:
                    throw new InvalidParameterException("A required parameter was either missing or invalid", exception);
                case ESWMServiceProxyExceptionReason.DatabaseError:
                    throw new DatabaseErrorException("Problem occured while accessing the ESWM database", exception);
                case ESWMServiceProxyExceptionReason.DependantServiceError:
                    throw new DependantServiceErrorException("A called service did not respond or behave as expected", exception);
                case ESWMServiceProxyExceptionReason.EswConfigurationError:
                    throw new EswConfigurationErrorException("Configuration incorrect or installation corrupt, fatal error occured", exception);
                case ESWMServiceProxyExceptionReason.ServiceNotAvailable:
                    throw new ServiceNotAvailableException("Required service was not available", exception);
            }
        }

        /// <summary>
        /// Values other than Tea2 and Tea2Plus, including any not listed, map to Mixed.
        /// </summary>
        private Services.Common.ArchitectureType ConvertElectricalArchitectureType(ParameterElectricalArchitecture type)
        {
            switch (type)
            {
                case ParameterElectricalArchitecture.Tea2:
                    return Services.Common.ArchitectureType.Tea2;
                case ParameterElectricalArchitecture.Tea2Plus:
                    return Services.Common.ArchitectureType.Tea2Plus;
                case ParameterElectricalArchitecture.Mixed:
                    return Services.Common.ArchitectureType.Mixed;
                default:
                    return Services.Common.ArchitectureType.Mixed;
            }            
        }
    }
}
