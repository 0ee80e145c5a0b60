/*
 * Settings view model contract exposing the current DialUpLocation and commands to open the
 * change-location and download-phonebook views.
 */
using System.Windows.Input;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities;
using SeldeVan.Waf.Settings.Common;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.ViewModels
{
    public interface ICentralCommunicationSettingsViewModel : ISettingsViewModel
    {
        DialUpLocation DialUpLocation { get; }

        ICommand OpenChangeLocationViewCommand { get; }

        ICommand OpenDownloadPhonebookViewCommand { get; }
    }
}
