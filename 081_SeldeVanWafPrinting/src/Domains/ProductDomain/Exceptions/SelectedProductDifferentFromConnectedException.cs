/*
 * Defines the exception that ProductManager raises for product service error code 110: a
 * UserInfoException with a fixed English message saying that a product other than the selected one
 * is connected.
 */
using System;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain.Exceptions
{
	public class SelectedProductDifferentFromConnectedException : SeldeVan.Waf.Printing.Common.Exceptions.UserInfoException
	{
		public SelectedProductDifferentFromConnectedException()
			: base("There is another product than the selected one connected to the PC.")
		{
		}

		public SelectedProductDifferentFromConnectedException(Exception innerException)
				: base("There is another product than the selected one connected to the PC.", innerException)
		{
		}
	}
}
