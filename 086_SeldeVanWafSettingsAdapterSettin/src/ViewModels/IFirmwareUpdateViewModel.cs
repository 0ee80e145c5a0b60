/*
 * Internal view model contract for choosing firmware to install. It has no access modifier, so it
 * is internal to its assembly. It exposes the current version string, the newest file and earlier
 * files, two selection flags and the selected file, plus a command and an event for starting the
 * update.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    interface IFirmwareUpdateViewModel
    {
        event EventHandler StartUpdateCommandExecuted;

        String CurrentVersion { get; }

        IEnumerable<UwaFirmwareFile> EarlierVersions { get; }

        UwaFirmwareFile NewestVersion { get; }

        Boolean NewestVersionSelected { get; set; }

        Boolean EarlierVersionSelected { get; set; }

        UwaFirmwareFile SelectedVersion { get; set; }

        ICommand StartUpdateCommand { get; }
    }
}
