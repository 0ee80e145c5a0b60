/*
 * Declares a disposable watcher that exposes CentralDataUpdated, along with methods to subscribe
 * to and unsubscribe from central data reading.
 */
using System;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider
{
    public delegate void CentralDataReadingEventHandler(object sender, CentralDataReadingEventArgs eventArgs);

    public interface IStateProviderWatcherProxy : IDisposable
    {
        event CentralDataReadingEventHandler CentralDataUpdated;

        void SubscribeToCentralDataReading();
        void UnsubscribeToCentralDataReading();
    }
}
