/*
 * Delegate whose handler returns the confirm outcome as a nullable Boolean, so null is a third
 * possible answer.
 */
using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void ShowConfirmDialogEventHandler(Object sender, out Boolean? result);
}
