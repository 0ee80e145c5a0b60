using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Baf.Utility.i18n;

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
