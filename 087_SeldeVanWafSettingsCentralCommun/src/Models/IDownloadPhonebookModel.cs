/*
 * Contract for a phonebook download that starts with Download, exposes its message, progress and
 * outcome as read-only state, and signals success through an event.
 */
using System;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Models
{
    public interface IDownloadPhonebookModel
    {
        #region Events
        event EventHandler DownloadSuccessful;
        #endregion Events

        #region Properties
        string Message { get; }

        double Progress { get; }

        bool IsDownloadFinished { get; }

        bool IsDownloadSuccessful { get; }
        #endregion Properties

        #region Methods
        void Download();
        #endregion Methods
    }
}
