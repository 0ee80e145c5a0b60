using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.About.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.About.Domains
{
    /// <summary>
    /// Reads the installed APCI / APCI+ databases (version and last update per database type) from the product service.
    /// </summary>
    public class ProductManager : IProductManager
    {
        private readonly IServiceFactory serviceFactory;

        public ProductManager() : this(new ServiceFactory())
        {
        }

        public ProductManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public IList<APCIDataInformation> GetAPCIDataInformation(DBVariant variant)
        {
            Tracer.TraceVerboseEntered(variant);

            List<APCIDataInformation> result = new List<APCIDataInformation>();
            IService<IProductService> service = this.serviceFactory.GetProductService();
            try
            {
                SystemRequest request = new SystemRequest
                {
                    TaskList = new List<Task>
                    {
                        new ApciInformationTask { DatabaseVariant = variant == DBVariant.APCIPlus ? DatabaseVariant.Apci : DatabaseVariant.Vehicle }
                    }
                };

                SystemResponse response = service.Proxy.ExecuteSystemRequest(request);
                CheckError(response.Error);

                ApciInformationResponse apciResponse = response.TaskResponseList[0] as ApciInformationResponse;
                CheckError(response.TaskResponseList[0].Error);

                if (apciResponse != null && apciResponse.InstalledDatabases != null)
                {
                    foreach (DatabaseInformation database in apciResponse.InstalledDatabases)
                    {
                        DBType type = database.Type == DatabaseType.Manufacture ? DBType.OtD : DBType.OtA;
                        string version = database.Version == null ? null : database.Version.TrimEnd('\0', ' ');
                        DateTime? lastUpdated = database.LastUpdate == DateTime.MinValue ? (DateTime?)null : database.LastUpdate;

                        result.Add(new APCIDataInformation(variant, type, version, lastUpdated, variant == DBVariant.APCIPlus ? "APCI+" : "APCI"));
                    }
                }
            }
            finally
            {
                service.Close();
            }

            Tracer.TraceVerboseLeaving(result.Count);
            return result;
        }

        private static void CheckError(Error error)
        {
            if (error != null)
            {
                throw new InvalidOperationException(string.Format("[{0}] {1}", error.ErrorCode, error.Description));
            }
        }
    }
}
