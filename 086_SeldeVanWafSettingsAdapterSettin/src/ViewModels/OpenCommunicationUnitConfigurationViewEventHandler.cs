/*
 * Delegate handing a communication unit configuration view model to a handler that opens its view.
 */
using System;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void OpenCommunicationUnitConfigurationViewEventHandler(
        Object sender, ICommunicationUnitConfigurationViewModel viewModel);
}
