/*
 * Defines the exception that ProductManager raises for error codes 100 through 105, 116, 122, 137
 * and 154: a UserInfoException carrying the no-connection text from the Texts resources.
 */
using System;
using SeldeVan.Waf.Printing.Common.Exceptions;
using SeldeVan.Waf.Printing.Common.Resources;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain.Exceptions
{
	public class ProductNotConnectedException : UserInfoException
	{
		public ProductNotConnectedException()
			: base(Texts.msgNoConnectionToProduct)
		{ }

		public ProductNotConnectedException(Exception innerException)
			: base(Texts.msgNoConnectionToProduct, innerException)
		{ }
	}
}
