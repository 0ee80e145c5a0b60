using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.FlexibleLogDataDomain
{
    /// <summary>Flexible log data manager interface.</summary>
    public interface IFlexibleLogDataManager
    {
        #region Methods

        /// <summary>
        /// Starts the data readout. If the reads are started, "True" is returned. If the reads cannot be started, "False" is returned.
        /// </summary>
        bool StartDataReadout(IEswpsProduct product);

        #endregion // Methods
    }
}
