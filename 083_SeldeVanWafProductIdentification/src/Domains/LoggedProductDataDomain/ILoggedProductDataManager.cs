using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain
{
    /// <summary>Logged product data manager interface.</summary>
    public interface ILoggedProductDataManager
    {
        #region Events

        /// <summary>Fired when the readout is finished.</summary>
        event LoggedProductDataManager.ReadoutFinishedEventArgsHandler ReadoutFinished;
        #endregion // Events

        #region Methods

        /// <summary>
        /// Starts the data readout. If the reads are started, "True" is returned. If the reads cannot be started, "False" is returned.
        /// </summary>
        /// <returns>Returns TRUE if operation succeeds, otherwise FALSE.</returns>
        bool StartDataReadOut(IEswpsProduct product);
        #endregion // Methods
    }
}
