using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain
{
    /// <summary>This interface is used to intermediate communication between the ESP client "Presentation Layer" and the "Business Logic Layer" in the area "Productsearch".</summary>
    public interface IProductHistoryManager
    {
        #region Methods

        /// <summary>Gets the workorder history from product history service.</summary>
        /// <param name="product">The product.</param>
        void SetWorkOrderNumber(IEswpsProduct product);

        /// <summary>Returns list of recent work orders with notes.</summary>
        /// <param name="product">product</param>
        IList<RecentWorkOrder> GetRecentWorkOrders(IEswpsProduct product);

        /// <summary>Add note to product.</summary>
        /// <param name="product">product</param>
        /// <param name="title">Note title.</param>
        /// <param name="text">Note text.</param>
        void AddNote(IEswpsProduct product, string title, string text);
        #endregion // Methods
    }
}
