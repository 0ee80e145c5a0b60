/*
 * Settings model contract that adds the current DialUpLocation and a way to reload it to
 * ISettingsModel.
 */
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities;
using SeldeVan.Waf.Settings.Common;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Models
{
    public interface ICentralCommunicationSettingsModel : ISettingsModel
    {
        DialUpLocation DialUpLocation { get; }

        void RefreshDialUpLocation();
    }
}
