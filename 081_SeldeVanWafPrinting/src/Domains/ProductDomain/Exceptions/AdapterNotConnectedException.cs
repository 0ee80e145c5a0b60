/*
 * Defines the exception that ProductManager raises for product service error code 114: a
 * UserInfoException whose user-facing text comes from the Texts resources, with one constructor
 * that wraps an inner exception.
 */
using System;
using SeldeVan.Waf.Printing.Common.Exceptions;
using SeldeVan.Waf.Printing.Common.Resources;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain.Exceptions
{
	public class AdapterNotConnectedException : UserInfoException
	{
		public AdapterNotConnectedException() : base(Texts.msgAdapterNotConnected)
		{
		}

		public AdapterNotConnectedException(Exception innerException)
				: base(Texts.msgAdapterNotConnected, innerException)
		{
		}
	}
}
