namespace SeldeVan.Waf.ProductHistory.Ui.Managers
{
    #region Using Directives

    using System;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;
    using SeldeVan.Waf.ProductHistory.Ui.Domain.Events;
    using SeldeVan.Waf.Services.Common;

    #endregion

    /// <summary>
    ///     The manger which handles the storage and access to data of product history.
    /// </summary>
    internal interface IProductHistoryManager : IProductHistoryNotifierClient, IKeepAlive
    {
        #region Public Events

        /// <summary>
        ///     The events which raised the product history changed.
        /// </summary>
        event ProductHistoryChangedEventHandler ProductHistoryChanged;

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Registers the product history events.
        /// </summary>
        void RegisterProductHistoryEvents();

        /// <summary>
        /// Unregisters the product history events.
        /// </summary>
        void UnregisterProductHistoryEvents();
        #endregion
    }

    /// <summary>
    /// The event handler which handled the product history changed.
    /// </summary>
    /// <param name="sender">
    /// The sender of the change.
    /// </param>
    /// <param name="e">
    /// The event arguments about the current changes.
    /// </param>
    internal delegate void ProductHistoryChangedEventHandler(
        Object sender, ProductHistoryChangedEventArgs e);
}
