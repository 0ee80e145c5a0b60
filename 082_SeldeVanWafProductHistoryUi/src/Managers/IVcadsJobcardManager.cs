namespace SeldeVan.Waf.ProductHistory.Ui.Managers
{
    using System;

    /// <summary>
    /// The manager that handles the available VCADS jobcards and opens them.
    /// </summary>
    internal interface IVcadsJobcardManager
    {
        /// <summary>
        /// Opens the VCADS jobcard with the given operation GUID.
        /// </summary>
        /// <param name="operationGuid">The GUID of the operation of the jobcard.</param>
        void OpenJobcard(Guid operationGuid);
    }
}
