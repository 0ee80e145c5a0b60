using System;
using System.Collections.Generic;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IClupConsoleManager : IManager
    {
        List<IUpdateProgress> UpdatesInstalled { get; }

        IUpdateProgress UpdateInDownload { get; }

        IUpdateProgress UpdateInInstallation { get; }

        int ReconnectInterval { get; }

        DateTime lastUpdated { get; }
    }
}
