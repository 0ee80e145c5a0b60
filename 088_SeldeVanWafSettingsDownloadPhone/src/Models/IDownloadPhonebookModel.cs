/*
 * Describes a phonebook download that exposes its message, progress and finish state, and raises
 * DownloadSuccessful.
 */
using System;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Models
{
    public interface IDownloadPhonebookModel
    {
        event EventHandler DownloadSuccessful;

        string Message { get; }
        double Progress { get; }
        bool IsDownloadFinished { get; }
        bool IsDownloadSuccessful { get; }

        void Download();
    }
}
