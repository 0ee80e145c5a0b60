/*
 * Groups adapters that share one driver. The constructor takes the driver name and port number
 * from its first adapter and keeps the wanted device index and mode. AddAdapter appends adapters
 * and picks the selected one by matching that index. IsSelected is true when any contained adapter
 * reports itself selected.
 */
using System.Globalization;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    using System.Collections.Generic;
    using System.Linq;

    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
    using SeldeVan.Waf.Settings.AdapterSettings.Resources;

    internal class AdapterDriver : NotifyPropertyChanged, IAdapterDriver    
    {
        private IAdapter selectedAdapter;

        public string DriverName { get; private set; }

        public string Alias { get; private set; }

        public string PortNumber { get; private set; }

        public string Mode { get; private set; }

        public IList<IAdapter> Adapters { get; private set; }

        public bool IsUwa
        {
            get { return this.Adapters.Any(x => x is IUwaAdapter); }
        }

        private string SelectedDeviceIndex { get; set; }

        public IAdapter SelectedAdapter
        {
            // With no explicit selection this yields the first adapter, or null if the list is
            // empty.
            get { return selectedAdapter ?? Adapters.FirstOrDefault(); }
            set
            {
                selectedAdapter = value;
                RaisePropertyChanged(() => this.SelectedAdapter);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the driver is selected.
        /// </summary>
        /// <returns>A value indicating whether one of the adapters in driver is selected.</returns>
        public bool IsSelected
        {
            get
            {
                return Adapters.Any(n => n.IsSelected);
            }
            // The setter ignores its value; selection comes only from the adapters.
            set
            {
                // nop
            }
        }

        public AdapterDriver(IAdapter adapter, string alias, string selectedDeviceIndex, string mode)
        {
            Alias = alias;
            DriverName = adapter.SupportInformation.DriverName;
            PortNumber = adapter.PortNumber;
            // Must be set before AddAdapter below, because AddAdapter compares each adapter
            // against it.
            SelectedDeviceIndex = selectedDeviceIndex;
            Mode = mode;

            this.AddAdapter(adapter);
        }

        public void AddAdapter(IAdapter adapter)
        {
            if(Adapters == null)
            {
                Adapters = new List<IAdapter>();
            }

            Adapters.Add(adapter);

            // Device id 3 becomes "3" in invariant culture and matches a stored index of "3". A
            // later match replaces an earlier one, and setting the field directly raises no change
            // notification.
            if(adapter.SelectedDeviceId.ToString(CultureInfo.InvariantCulture) == SelectedDeviceIndex)
            {
                this.selectedAdapter = adapter;
            }

            // A UWA adapter is matched by its Name instead, and a match also switches Mode to the
            // WLAN connection-type text.
            if (IsUwa && adapter is IUwaAdapter && (adapter.Name == SelectedDeviceIndex))
            {
                selectedAdapter = adapter;
                Mode = AdapterSelection.strConnectionTypeWlan;
            }                        
        }
    }
}
