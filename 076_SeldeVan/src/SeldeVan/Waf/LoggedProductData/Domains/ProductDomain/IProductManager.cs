using System;
using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common;
using SeldeVan.Waf.ProductService.Services;
using RequestPriorityType = SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common.RequestPriorityType;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain
{
    /// <summary>
    /// IProductManager
    /// Aggregate root, mediator for all external domains (horizontal architecture)
    /// Core methods and delegates acces to functionality in subdomains EasyReadout, Product, Filter, ManualReadout and Mail 
    /// </summary>
    public interface IProductManager : IProductServiceStatusClient
    {
        event EventHandler<StateEventArgs> StatusChangedEvent;
        event EventHandler<ProgressEventArgs> ProgressChangedEvent;
        event EventHandler<MovementEventArgs> MovementChangedEvent;
        event EventHandler<FilterReadoutCompletedEventArgs> FilterReadoutCompletedEvent;

        /// <summary>
        /// Select connected product
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// user
        /// </summary>
        ProductUser User { get; set; }

        LPDProduct LpdProduct { get; set; }

        /// <summary>
        /// Initalize Product Manager
        /// Creates product, updates lastused product list
        /// </summary>
        bool InitProductManager(ProductUser user, string chassisSeries, string chassisNumber, string productId);

        /// <summary>
        /// Try to read engine hour and kilometer
        /// </summary>
        ProductTimeData GetProductTime(DateTime defaultDateTime);
        String GetParameterValueFromXml(Parameter parameter, ReadoutVersion version);

        /// <summary>
        /// Returns a list of codes for building and displaying the parameter groups (configuration and vehicle)
        /// </summary>
        List<Parameter> GetTea2Pids(List<Code> codes);

        /// <summary>
        /// Returns the list of parameters by given id list
        /// </summary>
        List<Parameter> GetParametersByCodes(List<Code> codes);

        /// <summary>
        /// Initate product readout for connected and protocol read product
        /// Groups codes in codeList per protocol, orders codelist per prio
        /// </summary>
        bool ReadoutData(string filterId, List<Code> codes, string productId, List<NodeId> nodeList, bool excludeFilter, RequestPriorityType prio, Boolean level);
        
        /// <summary>
        /// Abort Readout
        /// </summary>
        void CancelReadout();

        /// <summary>
        /// Check if vehicle is moving during readout
        /// Starts movement check for connected product
        /// </summary>
        bool StartMovementCheck(String engineHours, ReadoutVersion version);

        /// <summary>
        /// Stop movement check
        /// </summary>
        void StopMovementCheck();

        /// <summary>
        /// Clears all listeners (proper .net observer)
        /// </summary>
        void ClearListenersForStatusChangedEvent();

        /// <summary>
        /// Register to production services status callbacks
        /// </summary>
        void RegisterForProductServiceStatusCallbacks();

        /// <summary>
        /// Unregister to production services status callbacks
        /// </summary>
        void UnregisterForProductServiceStatusCallbacks();
    }
}
