/*
 * View model for a firmware update conditions dialog: a warning flag, a confirm event, and a
 * CloseAction assigned from outside.
 */
using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface IFirmwareUpdateConditionsViewModel
    {
        event EventHandler ConfirmUpdateCommandExecuted;

        Boolean UserIsWarned { get; set; }

        Action CloseAction { get; set; }
    }
}
