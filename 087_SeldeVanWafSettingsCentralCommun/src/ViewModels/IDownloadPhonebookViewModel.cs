/*
 * View model contract for the phonebook download: read-only progress and outcome, a success event,
 * and a command or method to start it.
 */
using System;
using System.Windows.Input;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.ViewModels
{
    public interface IDownloadPhonebookViewModel
    {
        event EventHandler DownloadSuccessful;
        string Message { get; }
        double Progress { get; }
        bool IsDownloadFinished { get; }
        bool IsDownloadSuccessful { get; }
        ICommand StartDownloadCommand { get; }
        void StartDownload();
    }
}
