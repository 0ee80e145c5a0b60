using System.Collections.Generic;
using System.ComponentModel;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    public interface IAdapterDriver : INotifyPropertyChanged
    {
        string DriverName { get; }

        string Alias { get; }

        string PortNumber { get; }

        string Mode { get; }

        IList<IAdapter> Adapters { get; }

        bool IsUwa { get; }

        IAdapter SelectedAdapter { get; set; }

        bool IsSelected { get; set; }

        void AddAdapter(IAdapter adapter);
    }
}
