/*
 * View model for editing a UWA adapter configuration; it raises PropertyChanged so bound views
 * refresh. Infrastructure and ad hoc addresses are exposed as view strings, and RadiusPassword
 * comes with a confirmation field. IsValid, Errors and FieldToFocus report validation results.
 * Commands and matching methods open the update view, reset to defaults and apply changes, and
 * ApplyChangesAsync returns a Task. Events ask the view to close, open the update view, confirm a
 * reset or show a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface IUwaConfigurationViewModel : INotifyPropertyChanged
    {
        event EventHandler RaiseClose;
        event OpenUwaViewEventHandler OpenUpdate;
        event ShowConfirmDialogEventHandler ConfirmResetToDefaults;
        event ShowMessageEventHandler ShowMessage;

        Boolean IsEditable { get; }

        IUwaAdapter Adapter { get; }

        String RadiusPassword { get; set; }

        String RadiusPasswordConfirmation { get; set; }

        String InfraIpNumberView { get; set; }

        String InfraNetmaskView { get; set; }

        String InfraGatewayView { get; set; }

        String AdHocAdapterIpNumberView { get; set; }

        String AdHocAdapterNetmaskView { get; set; }

        String AdHocClientIpNumberView { get; set; }

        Boolean IsValid { get; }

        IList<ValidationError> Errors { get; }
        String FieldToFocus { get; }

        ICommand OpenUpdateViewCommand { get; }

        ICommand ResetToDefaultCommand { get; }

        ICommand ApplyChangesAndCloseCommand { get; }

        void OpenUpdateView();

        void ResetToDefault();

        void ApplyChangesAndClose();

        Task ApplyChangesAsync();
    }
}
