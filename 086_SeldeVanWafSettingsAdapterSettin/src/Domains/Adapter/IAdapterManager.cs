using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using AdapterStatusType = SeldeVan.Waf.ProductService.Services.AdapterStatusType;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter
{
    /// <summary>
    /// The adapters the client knows (grouped per RP1210 driver), the one the product service uses,
    /// and the changes made to them through the product service.
    /// </summary>
    public interface IAdapterManager : IDomainManager, INotifyPropertyChanged
    {
        event EventHandler<AdapterStatusType> ConnectedAdapterChanged;

        bool IsEventSubscribed { get; set; }

        IDeviceConfigurationFacade Configuration { get; }

        IList<IAdapterDriver> AdapterDrivers { get; }

        IAdapter ActiveAdapter { get; }

        IAdapterDriver GetConnectedAdapter { get; }

        Task RefreshAsync();

        Task SetActiveAdapterAsync(IAdapter adapter);

        Task UpdateAdapterSettingsAsync(IUwaAdapter adapter);

        Task RemoveAdapterAsync(IUwaAdapter adapter);

        void ResetAdapterToDefault(IUwaAdapter adapter);

        void ClearAdapterSettings(IUwaAdapter adapter);

        bool IsUniqueName(IUwaAdapter adapter);

        double GetSignalStrength(IUwaAdapter adapter);

        void UpdateFirmware();

        FirmwareUpdateProgress GetFirmwareUpdateProgress();

        SmartCableInformation GetSmartCableInformation();

        IList<IErrorCode> GetErrorCodes(IUwaAdapter adapter);

        void EraseErrorCodes(IUwaAdapter adapter);
    }
}
