/*
 * Shows the read-only settings of a wireless UWA adapter in one of two grids, chosen by its
 * communication type. The data context may be an AdapterDriver, whose SelectedAdapter is used, or
 * a WirelessUwaAdapter itself; for anything else the control is left unchanged. In access point
 * mode the access point settings fill the accesspoint grid and the direct grid collapses; in
 * direct mode it is the other way round. The values are copied into the fields on each data
 * context change rather than bound.
 */
#region Using directives

using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Common.ExtensionMethods;

#endregion

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for UwaDetailsControl.xaml
    /// </summary>
    public partial class UwaDetailsControl : UserControl
    {
        #region Constructors

        public UwaDetailsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers

        private void UwaDetailsControl_OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            WirelessUwaAdapter wirelessUwaAdapter;
            // A driver context is checked first, so a driver whose selected adapter is not
            // wireless yields null here instead of falling back to the context itself.
            var adapterDriver = DataContext as AdapterDriver;
            if (adapterDriver != null)
            {
                wirelessUwaAdapter =  adapterDriver.SelectedAdapter as WirelessUwaAdapter;
            }
            else
            {
                wirelessUwaAdapter = DataContext as WirelessUwaAdapter;
            }

            if (wirelessUwaAdapter == null)
            {
                // No wireless adapter was found, so both grids keep their current visibility and
                // text.
                return;
            }

            // Only visible if using accesspoint
            if (wirelessUwaAdapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint)
            {
                // Enabling and showing one grid while collapsing the other keeps just one layout
                // on screen.
                accesspointGrid.Visibility = Visibility.Visible;
                accesspointGrid.IsEnabled = true;
                directGrid.Visibility = Visibility.Collapsed;

                accesspointSerialNumber.Text = wirelessUwaAdapter.UwaInformation.SerialNumber.ToString();
                accesspointIpNumber.Text = wirelessUwaAdapter.UwaInformation.AccessPointSettings.IpNumber.ToString();
                accesspointGateway.Text = wirelessUwaAdapter.UwaInformation.AccessPointSettings.Gateway.ToString();
                // Enum values are shown through GetEnumDescription rather than their member names.
                accesspointCommunicationType.Text = wirelessUwaAdapter.UwaInformation.CommunicationType.GetEnumDescription();
                accesspointNetmask.Text = wirelessUwaAdapter.UwaInformation.AccessPointSettings.Netmask.ToString();
                accesspointSsid.Text = wirelessUwaAdapter.UwaInformation.AccessPointSettings.Ssid;
                accesspointSecurityMode.Text = wirelessUwaAdapter.UwaInformation.AccessPointSettings.SecurityMode.GetEnumDescription();
                accesspointMacAddress.Text = wirelessUwaAdapter.UwaInformation.MacAddress.ToString();
            }

            // Ad-hoc
            if (wirelessUwaAdapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndDirectly)
            {
                directGrid.Visibility = Visibility.Visible;
                directGrid.IsEnabled = true;
                accesspointGrid.Visibility = Visibility.Collapsed;

                directSerialNumber.Text = wirelessUwaAdapter.UwaInformation.SerialNumber.ToString();
                directIpNumber.Text = wirelessUwaAdapter.UwaInformation.DirectWirelessSettings.IpNumber.ToString();
                // Direct mode shows the client IP and channel in place of the access point's
                // gateway and security mode.
                directClientIpNumber.Text = wirelessUwaAdapter.UwaInformation.DirectWirelessSettings.ClientIpNumber.ToString();
                directCommunicationType.Text = wirelessUwaAdapter.UwaInformation.CommunicationType.GetEnumDescription();
                directNetmask.Text = wirelessUwaAdapter.UwaInformation.DirectWirelessSettings.Netmask.ToString();
                directSsid.Text = wirelessUwaAdapter.UwaInformation.DirectWirelessSettings.Ssid;
                directChannel.Text = wirelessUwaAdapter.UwaInformation.DirectWirelessSettings.Channel.ToString();
                directMacAddress.Text = wirelessUwaAdapter.UwaInformation.MacAddress.ToString();
            }
        }
        #endregion
    }
}
