using System;
using System.Collections.Generic;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    /// <summary>
    /// Gives the polling times registered for a service method key.
    /// </summary>
    public interface IPollingTimeFactory
        : IDisposable
    {
        IList<TimeSpan> Create(object key);
    }
}
