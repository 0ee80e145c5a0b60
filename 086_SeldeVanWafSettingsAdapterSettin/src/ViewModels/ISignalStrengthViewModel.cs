/*
 * Disposable view model exposing one UWA adapter and its signal strength as a Double.
 */
using System;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface ISignalStrengthViewModel : IDisposable
    {
        IUwaAdapter Adapter { get; }

        Double SignalStrength { get; }
    }
}
