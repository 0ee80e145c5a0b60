/*
 * Contract for running a logged-data readout: start a full readout or one limited to chosen node
 * ids, cancel it, read its status, and refresh it against a given product manager. It also extends
 * the service's progress and status callback interfaces. The three delegates declared first give
 * the types of its progress, status and channel-fault events.
 */
using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.LoggedProductDataDomain
{
    public delegate void ProgressChangedEventHandler(int progress);
    public delegate void StatusChangedEventHandler(ReadoutStatus readoutStatus);
    public delegate void StatusChannelFaultedEventHandler();

    public interface ILoggedProductDataManager : ILoggedProductDataProgressCallback, ILoggedProductDataStatusCallback
    {
        event Ui.Domains.LoggedProductDataDomain.StatusChannelFaultedEventHandler ReadoutStatusChannelFaulted;

        event ProgressChangedEventHandler ProgressChanged;
        event StatusChangedEventHandler ReadoutStatusChanged;
        
        bool CancelReadout();

        void StartFullReadout();
        void StartSelectedReadout(IList<NodeId> nodeIds);
        ReadoutStatus GetReadoutStatus();
        void Refresh(IProductManager ProductManager);

        #region For WA tests
        /// <summary>
        /// Progress and status each have their own subscribe and unsubscribe call, so the two
        /// channels are controlled separately.
        /// </summary>
        void SubscribeToReadoutProgress();
        void UnsubscribeFromReadoutProgress();
        
        void SubscribeToReadoutStatus();
        void UnsubscribeFromReadoutStatus();
        #endregion
    }
}
