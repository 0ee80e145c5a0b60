/*
 * Firmware update progress contract: StartUpdate returns a Task, read-only message, detail,
 * percentage and finished state report progress, and UpdateFinished signals the end.
 */
using System;
using System.Threading.Tasks;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface IFirmwareUpdateProgressViewModel
    {
        event EventHandler UpdateFinished;

        String ProgressMessage { get; }

        String ProgressDetail { get; }

        UInt32 ProgressPercent { get; }

        Boolean IsFinished { get; }

        Task StartUpdate();
    }
}
