/*
 * Reads the concerned parameter group from the connected product and reports the values to
 * ESW management.
 */
using System.Linq;
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.ProductAdapter;
using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.ReportAdapter;
using SeldeVan.Waf.LoggedProductData.Properties;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain
{
    internal class ConcernedParametersReadoutManager : IConcernedParametersReadoutManager
    {
        internal const string ConcernedParametersGroupId = "CONCERNED";

        public void Execute(string connectedProductId, ChassisId chassisId)
        {
            Tracer.TraceVerboseEntered();

            var productService = new Service<IProductService>(new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration));
            var eswManagement = new Service<IESWManagement>(new BasicHttpBinding(Settings.Default.BasicHttpBindingConfiguration));
            try
            {
                var parameters = new ProductServiceAdapter(productService, connectedProductId).ReadParametersFromGroup(ConcernedParametersGroupId).ToList();
                if (parameters.Count > 0)
                {
                    new ESWMAdapter(eswManagement, chassisId).ReportParameterChanges(parameters);
                }
            }
            finally
            {
                productService.Close();
                eswManagement.Close();
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
