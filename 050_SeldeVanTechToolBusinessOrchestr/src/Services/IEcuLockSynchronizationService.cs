/*
 * Declares a disposable service whose only member subscribes to product updates; disposing is the
 * other operation callers can use.
 */
using System;
using SeldeVan.TechTool.BusinessOrchestrator.Configuration;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public interface IEcuLockSynchronizationService : IDisposable
    {
        void SubscribeToProductUpdates();
    }
}
