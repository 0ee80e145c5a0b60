/*
 * Callback signature that takes a ProductSession and returns a bool to its invoker.
 */
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal delegate bool OpenProductSessionDelegate(ProductSession productSession);
}
