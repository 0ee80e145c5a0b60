/*
 * Delegate passing a UWA adapter to a handler, with the same shape as the information view
 * handler.
 */
using System;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void OpenUwaViewEventHandler(Object sender, IUwaAdapter adapter);
}
