/*
 * Delegate carrying the UWA adapter and the chosen UwaFirmwareFile to the handler that starts the
 * firmware update.
 */
using System;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void StartUwaFirmwareUpdateEventHandler(Object sender,
        IUwaAdapter adapter, UwaFirmwareFile file);
}
