/*
 * User-facing exception whose message is the msgNoConnectionToProductKeyOff resource text; the
 * second constructor also keeps an inner exception as the cause.
 */
using System;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions
{
  public class ProductNotConnectedKeyOffException : UserInfoException
  {
    public ProductNotConnectedKeyOffException() :
      base(Texts.msgNoConnectionToProductKeyOff)
    {
    }

    public ProductNotConnectedKeyOffException(Exception innerException) :
      base(Texts.msgNoConnectionToProductKeyOff, innerException) { }
  }
}
