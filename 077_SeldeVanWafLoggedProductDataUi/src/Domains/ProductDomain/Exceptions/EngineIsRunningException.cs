/*
 * User-facing exception whose message is the msgReadoutAbortedEngineRunning resource text, with
 * one constructor accepting an inner exception as the cause.
 */
using System;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions
{
  public class EngineIsRunningException : UserInfoException
  {
    public EngineIsRunningException() : 
      base(Texts.msgReadoutAbortedEngineRunning) { }
    public EngineIsRunningException(Exception innerException) : 
      base(Texts.msgReadoutAbortedEngineRunning, innerException) { }
  }
}
