// 059 administrate software: the download dialog's cancel (EswmAdapter.Cancel) reaches the ESW management stand-in over
// netTcp, hosted by the EswServices fixture.
using System.Collections.ObjectModel;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.ESW;
using Xunit;

namespace AdministrateSoftware.Tests
{
    public class CancelTests : IClassFixture<EswServices>
    {
        [Fact]
        public void Cancel_DropsTheOrderedJob_ItsDownloadIsRefused()
        {
            var product = new Product
            {
                ChassisId = new ChassisId("A", "123456"),
                CentralNodes = new ObservableCollection<Node> { new Node { NodeId = new Tea2NodeId("128"), Description = "EMS", IsChosen = true } }
            };
            var order = new OrderSoftware { AvailableOperations = { Operation.Update }, AvailableNodes = product.CentralNodes };
            order.Operation = Operation.Update;

            using (var adapter = new EswmAdapter())
            {
                string jobId = adapter.GetSoftwareStatus(order, product).JobId;
                adapter.Cancel(jobId);

                Assert.Throws<JobMissingException>(() => adapter.DownloadSoftware(jobId, error => { }));
            }
        }
    }
}
