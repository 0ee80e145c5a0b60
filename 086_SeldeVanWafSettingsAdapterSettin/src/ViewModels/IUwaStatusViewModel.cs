/*
 * UWA status view model exposing the adapter, its smart cable information and a list of error
 * codes. EraseErrors is offered both as a method and as a command.
 */
using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public interface IUwaStatusViewModel
    {
        IUwaAdapter Adapter { get; }

        void EraseErrors();

        SmartCableInformation CableInformation { get; }

        IList<IErrorCode> ErrorCodes { get; }

        ICommand EraseErrorsCommand { get; }
    }
}
