/*
 * Combines property-change notification and the IConsole contract, adding the installed updates,
 * the updates currently downloading and installing, a reconnect interval and a last-updated time.
 */
using System;
using System.Collections.Generic;
using SeldeVan.CLUP.Agent.Gateway.Contract.Console;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IClupConsoleManager : IManager, IConsole
    {
        List<IUpdateProgress> UpdatesInstalled { get; }

        IUpdateProgress UpdateInDownload { get; }

        IUpdateProgress UpdateInInstallation { get; }

        int ReconnectInterval { get; }

        DateTime lastUpdated { get; }
    }
}
