/*
 * View model for resolving a configuration mismatch between two adapters, ConnectedAdapter and
 * SelectedUwaAdapter. It has flags for picking the adapter side or the client side, an apply
 * command with success and saving flags, and a close event.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface IUwaConfigurationMismatchViewModel
    {
        Boolean ApplyChangesSucceeded { get; set; }

        Boolean IsAdapterSelected { get; set; }

        Boolean IsClientSelected { get; set; }

        IUwaAdapter ConnectedAdapter { get; }

        IUwaAdapter SelectedUwaAdapter { get; }

        ICommand ApplyChangesCommand { get; }

        Boolean IsSaving { get; set; }

        event EventHandler RaiseClose;
    }
}
