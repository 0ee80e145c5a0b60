/*
 * Sends parameter changes and stored read parameters to the product history service as request
 * objects, and can be closed. A factory creates it, and an enum classifies failures as timeout,
 * communication error or unknown.
 */
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductHistory
{
    internal interface IProductHistoryProxy
    {
        void WriteParameterChanges(AddParameterProgrammingRequest request);
        void StoreReadParameters(AddStoredParameterRequest request);
        void Close();
    }

    internal interface IProductHistoryProxyFactory
    {
        IProductHistoryProxy Create();
    }

    public enum ProductHistoryProxyExceptionReason
    {
        Unknown,
        Timeout,
        CommunicationError,
    }
}
