/*
 * Created by ProductManager.HandleError for error code 110. Unlike the other exceptions in this
 * folder, its message is a fixed English string rather than resource text, and it takes an
 * optional inner cause.
 */
using System;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions
{
  public class SelectedProductDifferentFromConnectedException : UserInfoException
  {
    public SelectedProductDifferentFromConnectedException() :
      base("There is another product than the selected one connected to the PC.") { }
    public SelectedProductDifferentFromConnectedException(Exception innerException) :
      base("There is another product than the selected one connected to the PC.", innerException) { }
  }
}
