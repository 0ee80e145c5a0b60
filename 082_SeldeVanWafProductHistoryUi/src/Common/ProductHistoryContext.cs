/*
 * Holds the product identification and product session, shared as settable state through
 * IProductHistoryContext, with no logic of its own.
 */
using SeldeVan.Waf.ProductHistory.Ui.Domain;

namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    internal class ProductHistoryContext : IProductHistoryContext
    {
        #region IProductHistoryContext Members

        public ProductIdentification ProductIdentification { get; set; }

        public Services.ProductSession ProductSession { get; set; }

        #endregion
    }
}
