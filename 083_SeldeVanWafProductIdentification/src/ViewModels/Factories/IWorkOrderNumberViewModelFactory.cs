using SeldeVan.Baf.StateProvider;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories
{
    public interface IWorkOrderNumberViewModelFactory
    {
        /// <summary>
        /// Create a WorkOrderNumber VieWModel.
        /// </summary>
        /// <param name="product">The current product.</param>
        /// <param name="productHistoryManager">The product history manager.</param>
        /// <param name="stateProvider">The state provider.</param>
        /// <returns></returns>
        IWorkOrderNumberViewModel Create(IEswpsProduct product, IProductHistoryManager productHistoryManager, IStateProvider stateProvider);
    }
}
