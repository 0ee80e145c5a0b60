/*
 * Opens a VCADS jobcard for an operation by asking the UI action service to open the business
 * service registered under a fixed application id, passing the action name OpenJobcard and the
 * operation GUID as text.
 */
using System;

using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductHistory.Ui.Managers
{
  internal class VcadsJobcardManager : IVcadsJobcardManager
  {
    private const string VcadsJobcardApplicationId = "R003_VPRO_JC";
    private readonly IUiActionServiceProxy uiActionServiceProxy;

    public VcadsJobcardManager(IUiActionServiceProxy uiActionServiceProxy)
    {
      this.uiActionServiceProxy = uiActionServiceProxy;
    }

    public void OpenJobcard(Guid operationGuid)
    {
      Tracer.TraceVerboseEntered();

      this.uiActionServiceProxy.OpenBusinessService(VcadsJobcardApplicationId, "OpenJobcard", operationGuid.ToString(), true, false, false);

      Tracer.TraceVerboseLeaving();
    }
  }
}
