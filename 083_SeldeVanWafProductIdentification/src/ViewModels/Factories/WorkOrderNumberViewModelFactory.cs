/*
 * Creates work order number view models by passing the product, history manager and state provider
 * unchanged to the WorkOrderNumberViewModel constructor, so callers can depend on the factory
 * interface; each call returns a new instance.
 */
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;
using System.Security.Principal;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;
using SeldeVan.Baf.StateProvider;
using System.ServiceModel;
using System.ServiceModel.Syndication;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories
{
    public class WorkOrderNumberViewModelFactory : IWorkOrderNumberViewModelFactory
    {
        public IWorkOrderNumberViewModel Create(IEswpsProduct product, IProductHistoryManager productHistoryManager, IStateProvider stateProvider)
        {
           return new WorkOrderNumberViewModel(product, productHistoryManager, stateProvider);
        }
    }
}
