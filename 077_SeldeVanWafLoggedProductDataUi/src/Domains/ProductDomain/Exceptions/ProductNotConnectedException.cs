/*
 * Exception for a selected product with no connection. Both constructors pass the same localized
 * no-connection text to the UserInfoException base, and the second also keeps the underlying cause
 * as the inner exception.
 */
using System;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions
{
    public class ProductNotConnectedException : UserInfoException
    {
        
        #region Constructors and destructor

        public ProductNotConnectedException()
            : base(Texts.msgNoConnectionToProduct)
        {
        }

        public ProductNotConnectedException(Exception innerException)
            : base(Texts.msgNoConnectionToProduct, innerException)
        {
        }

        #endregion
    }
}
