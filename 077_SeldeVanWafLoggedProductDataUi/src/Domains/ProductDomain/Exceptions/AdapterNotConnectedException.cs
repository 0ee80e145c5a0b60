/*
 * Exception shown to the user with the msgAdapterNotConnected resource text, optionally wrapping a
 * cause; ProductManager.HandleError creates it for error code 114.
 */
using System;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions
{
  public class AdapterNotConnectedException : UserInfoException
  {
    public AdapterNotConnectedException() : 
      base(Texts.msgAdapterNotConnected) { }

    public AdapterNotConnectedException(Exception innerException)
      : base(Texts.msgAdapterNotConnected, innerException) { }
  }
}
