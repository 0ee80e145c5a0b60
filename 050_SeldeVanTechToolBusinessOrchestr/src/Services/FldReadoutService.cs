/*
 * Decides whether a product needs an FLD parameter readout. If it does, the readout is taken
 * through the product service proxy and sent as an XML report through the reporting service proxy.
 * The decision uses the cached product information: the readout runs only when a Tea2Plus logical
 * node of the BbmFamily family is present. The enable flag is read on every call, while the filter
 * id is read once at construction. Every path returns a new ErrorContainer, and proxy exceptions
 * are not caught here.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ReportingService;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
    public class FldReadoutService : IFldReadoutService
    {
        private readonly IProductServiceProxy productServiceProxy;

        private readonly IReportingServiceProxy reportingServiceProxy;

        private const string BbmFamily = "26";

        private const string FldReportType = "FLDReport";

        private readonly string filterId;
        
        public FldReadoutService(IProductServiceProxy productServiceProxy, IReportingServiceProxy reportingServiceProxy)
        {
            this.filterId = Properties.Settings.Default.FLDFilterId;
            this.productServiceProxy = productServiceProxy;
            this.reportingServiceProxy = reportingServiceProxy;
        }

        public ErrorContainer StartFldReadout(Product product)
        {
            Tracer.TraceVerboseEnteredTM(nameof(FldReadoutService), nameof(StartFldReadout));

            if (!Properties.Settings.Default.IsFldEnabled)
            {
                Tracer.TraceInformationTM(nameof(FldReadoutService), nameof(StartFldReadout), "FLD not started, is disabled on config.");
                Tracer.TraceVerboseLeavingTM(nameof(FldReadoutService), nameof(StartFldReadout));
                return new ErrorContainer();
            }

            // Chassis and VIN data come from this cached product, not from the passed one. The
            // passed product is used only for its ProductId, so it must not be null.
            var cachedProduct = productServiceProxy.GetCachedProductInformation(product.ProductId);
            if (HasTea2PlusBbm(cachedProduct))
            {
                Tracer.TraceInformationTM(nameof(FldReadoutService), nameof(StartFldReadout), "BBM found, starting FLD readout on background.");
                var readout = productServiceProxy.ReadProductParameters(filterId, product.ProductId);
                readout = AddProductInformation(readout, cachedProduct);

                // A readout that is null or has no parameters sends no report.
                if (IsReadoutEmpty(readout))
                {
                    return new ErrorContainer();
                }

                SendFldReport(readout);
            }
            else
            {
                Tracer.TraceInformationTM(nameof(FldReadoutService), nameof(StartFldReadout), "No FLD readout needed, Tea2Plus BBM not found.");
            }

            Tracer.TraceVerboseLeavingTM(nameof(FldReadoutService), nameof(StartFldReadout));
            return new ErrorContainer();
        }

        private FldReadout AddProductInformation(FldReadout readout, Product product)
        {
            // The readout may be null from the proxy. The product is non-null here because
            // HasTea2PlusBbm returned true for it.
            if (readout == null)
            {
                return null;
            }

            readout.ChassisNumber = product.ChassisId.ChassisNumber;
            readout.ChassisSeries = product.ChassisId.ChassisSeries;
            readout.Vin = product.Vin;

            return readout;
        }

        private static bool IsReadoutEmpty(FldReadout readout)
        {
            if (readout?.FldParameters == null || !readout.FldParameters.Any())
            {
                return true;
            }

            return false;
        }

        private void SendFldReport(FldReadout readout)
        {
            // The whole readout, including the chassis and VIN fields just added, is serialized to
            // XML and sent as a single string attachment.
            var attachments = new List<ReportAttachment> { new StringAttachment { Content = readout.SerializeToXml() } };
            reportingServiceProxy.SendReport(FldReportType, attachments);
        }

        private bool HasTea2PlusBbm(Product product)
        {
            if (product?.LogicalNodes == null || !product.LogicalNodes.Any())
            {
                return false;
            }

            // OfType keeps only Tea2PlusNodeId node ids and drops other types and nulls. For
            // example, a single node whose name family is "26" makes this true.
            return product.LogicalNodes.Select(s => s.NodeId).OfType<Tea2PlusNodeId>().Any(r => r.NodeName.Family == BbmFamily);
        }
    }
}
