/*
 * The status of a UWA for the status window: the adapter, the smart cable at the product service
 * and the adapter's error codes; EraseErrors clears the error codes on the adapter and reads them
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    internal class UwaStatusViewModel : NotifyPropertyChanged, IUwaStatusViewModel
    {
        private IList<IErrorCode> errorCodes;
        private SmartCableInformation cableInformation;
        private ICommand eraseErrorsCommand;

        public UwaStatusViewModel(IUwaAdapter adapter)
            : this(adapter, Domains.Adapter.AdapterManager.Instance)
        {
        }

        public UwaStatusViewModel(IUwaAdapter adapter, IAdapterManager adapterManager)
        {
            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            if (adapterManager == null)
            {
                throw new ArgumentNullException("adapterManager");
            }

            Adapter = adapter;
            AdapterManager = adapterManager;
        }

        private IAdapterManager AdapterManager { get; set; }

        public IUwaAdapter Adapter { get; private set; }

        public SmartCableInformation CableInformation
        {
            get { return cableInformation ?? (cableInformation = AdapterManager.GetSmartCableInformation()); }
        }

        public IList<IErrorCode> ErrorCodes
        {
            get { return errorCodes ?? (errorCodes = AdapterManager.GetErrorCodes(Adapter)); }
        }

        public ICommand EraseErrorsCommand
        {
            get { return eraseErrorsCommand ?? (eraseErrorsCommand = new DelegateCommand(EraseErrors)); }
        }

        public void EraseErrors()
        {
            AdapterManager.EraseErrorCodes(Adapter);
            errorCodes = null;
            RaisePropertyChanged(() => ErrorCodes);
        }
    }
}
