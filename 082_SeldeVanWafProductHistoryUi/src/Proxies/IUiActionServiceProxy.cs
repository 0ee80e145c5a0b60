namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    /// <summary>
    /// Interface for the proxy for the UiActionService.
    /// </summary>
    internal interface IUiActionServiceProxy
    {
        /// <summary>
        /// Opens a business service via ProductInformation UiActionService.
        /// </summary>
        /// <param name="applicationId">The Id of a business service.</param>
        /// <param name="method">The name of a method of a business service.</param>
        /// <param name="methodInputData">The name of a method input data.</param>
        /// <param name="modal">The modal.</param>
        /// <param name="popup">The popup.</param>
        /// <param name="reload">The reload.</param>
        void OpenBusinessService(string applicationId, string method, string methodInputData, bool modal, bool popup, bool reload);
    }
}
