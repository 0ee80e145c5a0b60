using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    public interface IUwaAdapter : IAdapter, IObserver, IDataErrorInfo
    {
        IUwaAdapterInformation UwaInformation { get; }

        bool IsValid { get; }

        IList<ValidationError> Errors { get; }

        bool IsConfigurationMatch(IUwaAdapter other);
    }
}
