using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Views;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>Product validator interface.</summary>
    public interface IProductValidator
    {
        #region Properties

        /// <summary>Gets and sets the main view.</summary>
        IMainView MainView { get; set; }

        #endregion // Properties

        #region Methods

        /// <summary>Checks the locked nodes.</summary>
        /// <param name="currentProduct">The current product.</param>
        void CheckLockedNodes(IEswpsProduct currentProduct);

        /// <summary>Check if product needs and supports multiple can or not. 
        /// If product needs multiple can support and adapter does not support multiple can channels, then error message are shown.</summary>
        /// <param name="eswpsProduct">Eswps product.</param>
        void CheckMultiCanSupport(IEswpsProduct eswpsProduct);

        /// <summary>Displays a warning if central data is available but no physcial or logical ecus are found.</summary>
        /// <param name="eswpsProduct">Eswps product.</param>
        void CheckUnreliableData(IEswpsProduct eswpsProduct);
        #endregion // Methods
    }
}
