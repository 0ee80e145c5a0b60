/*
 * Declares a proxy contract that answers a commercial part number request with chargeability
 * information, a factory that creates such proxies, and the numeric reasons a proxy failure can
 * carry.
 */
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService
{
    internal interface IESWMServiceProxy
    {
        CommercialPartNumberResponse GetChargeabilityInformation(CommercialPartNumberRequest request);
        void Close();
    }

    internal interface IESWMServiceProxyFactory
    {
        IESWMServiceProxy Create();
    }

    public enum ESWMServiceProxyExceptionReason
    {
        /// <summary>
        /// InvalidResponse takes the implicit value 0, while every other member has an explicit
        /// number, so the listed order does not follow numeric order.
        /// </summary>
        InvalidResponse,
        Unknown = 1000,
        DatabaseError = 2005,
        InvalidParameter = 2016,
        EswConfigurationError = 2018,
        ServiceNotAvailable = 4001,
        DependantServiceError = 4008,
        UserUnauthorised = 3004,
        ChassisIdMismatchError = 2021,
        WcfServiceError = 4017,
        UnsupportedHardwareError = 2022,
        UnsupportedElectricalArchitectureError = 2010,
        JobParseError = 3002,
        OperationNotSupported = 3005
    }
}
