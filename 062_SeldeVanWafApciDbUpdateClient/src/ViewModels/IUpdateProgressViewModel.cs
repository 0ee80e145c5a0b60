/*
 * Contract for a progress view model that raises property-change notices and a Closed event. Its
 * mode and two statuses have the types CloseButtonVisibilityConverter expects. Its ApciPlus
 * message, patch index, total, finished and indeterminate members match
 * ProgressMultiValueConverter's five inputs.
 */
using System;
using System.ComponentModel;

namespace SeldeVan.Waf.ApciDbUpdate.Client.ViewModels
{
    public interface IUpdateProgressViewModel : INotifyPropertyChanged
    {
        event EventHandler Closed;

        UpdateMode UpdateMode { get; }

        UpdateProgressStatus ApciUpdateStatus { get; }
        UpdateProgressStatus ApciPlusUpdateStatus { get; }

        bool IsApciUpdateAvailable { get; }

        bool IsApciPlusUpdateAvailable { get; }

        bool IsApciUpdateFinished { get; }

        bool IsApciPlusUpdateFinished { get; }

        string ApciStatusMessage { get; }

        string ApciPlusStatusMessage { get; }

        uint ApciUpdateProgress { get; }

        uint ApciPlusUpdateProgress { get; set; }

        uint ApciPlusCurrentPatchIndex { get; }

        uint ApciPlusTotalPatches { get; }

        bool ApciPlusProgressIsIndeterminate { get; }

        bool CanClose();

        void Start();
    }
}
