using System;
using System.Collections.Generic;
using SeldeVan.TechTool.BusinessOrchestrator.Gateways;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider;
using SeldeVan.TechTool.BusinessOrchestrator.Services;
using Xunit;

namespace TechTool.Tests
{
    public class EcuLockSynchronizationTests
    {
        private class Products : IProductServiceProxy
        {
            public event ProductUpdateEventHandler ProductUpdated;
            public void Modified(string productId) { ProductUpdated?.Invoke(this, new ProductUpdateEventArgs(productId)); }
            public Product GetCachedProductInformation(string productId) { return new Product { ProductId = productId }; }
            public Product GetCachedProductInformation(ChassisId chassisId) { return new Product { ChassisId = chassisId }; }
            public FldReadout ReadProductParameters(string groupFilterId, string productId) { throw new NotSupportedException(); }
            public string TransferIswFilesAsync(string eswmId, IEnumerable<string> files, string targetPath, NodeId nodeId, Action<int> progress, Action<IswFileTransferStatus> complete) { throw new NotSupportedException(); }
            public void CancelIswFileTransfer(string eswmId) { throw new NotSupportedException(); }
            public void Dispose() { }
        }

        private class Eswm : IEswManagementProxy
        {
            public List<Product> Updated = new List<Product>();
            public void UpdateProductEcuLock(Product product) { Updated.Add(product); }
        }

        private class Watcher : IStateProviderWatcherProxy
        {
            public event CentralDataReadingEventHandler CentralDataUpdated;
            public void SubscribeToCentralDataReading() { }
            public void UnsubscribeToCentralDataReading() { }
            public void Dispose() { }
        }

        [Fact]
        public void AModifiedProduct_HasItsEcuLockInformationSentToEswm_UntilDisposed()
        {
            var products = new Products();
            var eswm = new Eswm();
            var service = new EcuLockSynchronizationService(eswm, products, new Watcher());
            service.SubscribeToProductUpdates();

            products.Modified("PRD-0001");
            service.Dispose();
            products.Modified("PRD-0002");

            Assert.Equal("PRD-0001", Assert.Single(eswm.Updated).ProductId);
        }

        private class FirstSubscriptionFails : IEcuLockSynchronizationService
        {
            public int Subscribed;
            public void SubscribeToProductUpdates() { if (++Subscribed == 1) throw new TimeoutException("product service not reachable yet"); }
            public void Dispose() { }
        }

        [Fact]
        public void AWakeUpWhoseSubscriptionFailed_IsTriedAgainByTheNextWakeUp()
        {
            var synchronization = new FirstSubscriptionFails();
            var gateway = new UpdateProductNodeService(synchronization);

            Assert.Throws<TimeoutException>(() => gateway.WakeUp());
            gateway.WakeUp();
            gateway.WakeUp();

            Assert.Equal(2, synchronization.Subscribed);
        }
    }
}
