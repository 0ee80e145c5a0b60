/*
 * Contract the main view uses to read the user, the product connection state, the service-lock
 * state and the locking application's id, and to start full or selected readouts or refresh its
 * view model.
 */
using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Views;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Ui.Presenters
{
    public interface IMainViewPresenter
    {
        User User { get; }

        bool IsProductConnected { get; }
        bool IsProductServiceLocked { get; }
        string LockingAppId { get; }

        void StartFullReadout();
        void StartSelectedReadout(IList<NodeId> selectedNodes);
        void RefreshViewModel();
    }
}
