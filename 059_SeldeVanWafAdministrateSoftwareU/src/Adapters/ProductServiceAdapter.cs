namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain.Exceptions;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Proxies;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;
    using SeldeVan.Waf.Services.Common;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using ChassisId = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ChassisId;
    using Product = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Product;
    using Node = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Node;
    using ArchitectureType = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.ArchitectureType;

    /// <summary>
    /// Represents the product service adapter.
    /// </summary>
    public class ProductServiceAdapter : IProductServiceAdapter, IAdapter, IProductServiceClient, IProductServiceStatusClient
    {
        private static readonly string connectivityLock = string.Empty;
        private IService<IProductServiceStatus> productService;
        private readonly ISecurityAdapter securityAdapter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductServiceAdapter"/> class.
        /// </summary>
        /// <param name="securityAdapter">The security adapter.</param>
        public ProductServiceAdapter(ISecurityAdapter securityAdapter)
        {
            this.securityAdapter = securityAdapter;
        }

        /// <summary>
        /// Gets node information for a product.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="nodes">The nodes.</param>
        /// <returns>A list of node information</returns>
        public List<Node> GetNodeInformation(Product product, params Node[] nodes)
        {
            if (nodes == null || !nodes.Any())
            {
                return null;
            }

            SystemRequest request = CreateSystemRequest();
            request.TaskList = new List<Task>
            {
                new GetNodeCaptionsTask
                {
                    ChassisId = new Services.Common.ChassisId { ChassisSeries = product.ChassisId.ChassisSeries, ChassisNumber = product.ChassisId.ChassisNumber }, 
                    NodeIds = nodes.Select(n => n.ToService()).ToList()
                }
            };

            SystemResponse response = null;

            using (var se = new ServiceExecutor())
            {
                se.Register<IProductServiceExtended>(
                        s =>
                        {
                            response = s.ExecuteSystemRequest(request);
                        },
                        BindingType.NetNamedPipe,
                        this)
                    .Execute();
            }

            response.ValidateContent();

            var nodeDtos = response.GetNodes();

            return nodeDtos;
        }

        /// <summary>
        /// Gets the selected product.
        /// </summary>
        /// <returns>A product</returns>
        public Product GetSelectedProduct()
        {
            // Create request specific properties
            SystemRequest request = CreateSystemRequest();
            request.TaskList.Add(new GetCachedProductInformationTask());

            SystemResponse response = null;
            using (var se = new ServiceExecutor())
            {
                se.Register<IProductServiceExtended>(
                        s =>
                        {
                            response = s.ExecuteSystemRequest(request);
                        },
                        BindingType.NetNamedPipe,
                        this)
                    .Execute();
            }

            response.ValidateContent();

            // Retrieve result data
            var productDtos = response.GetProducts();

            return productDtos != null ? productDtos.FirstOrDefault() : new Product();
        }

        /// <summary>
        /// Decorates all <c>Node</c>s with their caption.
        /// </summary>
        /// <param name="unusedPackages">The unused listOfPackages</param>
        /// <param name="usedPackages">The used listOfPackages.</param>
        public void GetNodeCaptions(List<Package> unusedPackages, List<Package> usedPackages)
        {
            Tracer.TraceVerboseEntered();

            var request = CreateSystemRequest();
            var requestTaskList = CreateNodeCaptionsTask(unusedPackages, usedPackages);
            request.TaskList = requestTaskList;

            SystemResponse response = null;
            using (var se = new ServiceExecutor())
            {
                se.Register<IProductServiceExtended>(
                        s =>
                        {
                            response = s.ExecuteSystemRequest(request);
                        },
                        BindingType.NetNamedPipe,
                        this)
                    .Execute();
            }

            response.ValidateContent();

            var nodes = response.GetNodes();
            nodes.SetNodeCaptionsHwSubHw(unusedPackages, usedPackages);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Refreshes the selected product based on the specified VIN and chassis id.
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="vin">The VIN.</param>
        /// <param name="vehicleDataSource">The vehicle data source.</param>
        /// <returns>The refreshed product</returns>
        public Product GetProduct(ChassisId chassisId, string vin, VehicleDataSource vehicleDataSource = VehicleDataSource.Central)
        {
            Tracer.TraceVerboseEntered();

            SystemResponse response = null;

            if (vehicleDataSource.Equals(VehicleDataSource.Central) && !securityAdapter.IsOnline())
            {
                throw new ConnectionException("Must be connected to VCS");
            }

            Product product = new Product
            {
                ChassisId = chassisId,
                VIN = vin
            };
            
            //Check if product can be used
            if (!product.IsLocallyValid)
            {
                throw new InvalidVehicleException(string.Format("Product: {0}", product));
            }

            using (var se = new ServiceExecutor())
            {
                var request = CreateSystemRequest();
                if (vehicleDataSource == VehicleDataSource.Cached)
                {
                    request.TaskList.Add(CreateGetCachedProductInformationTask(chassisId, vin));
                }
                else
                {
                    request.TaskList.Add(CreateGetCentralProductInformationTask(chassisId, vin));
                }

                se.Register<IProductServiceExtended>(
                        s =>
                        {
                            response = s.ExecuteSystemRequest(request);
                        },
                        BindingType.NetNamedPipe,
                        this)
                    .ExecuteInParallel();

                // Validate response
                response.ValidateContent();
            }

            var productsDto = response.GetProducts();

            var productDto = productsDto.FirstOrDefault();

            if (productDto != null &&
                productDto.ArchitectureType != ArchitectureType.Tea2Plus)
            {
                VerifyNodeTemplateId(productDto);
            }

            Tracer.TraceVerboseLeaving();

            return productDto;
        }

        /// <summary>
        /// Create <c>ProductIdentifierValues</c>.
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="vin">The vin.</param>
        /// <returns>An instance of <c>ProductIdentifierValues</c>.</returns>
        private static ProductIdentifierValues CreateProductIdentifierValues(ChassisId chassisId, string vin)
        {
            ProductIdentifierValues result = new ProductIdentifierValues
                                                           {
                                                               ChassisId = new Services.Common.ChassisId { ChassisSeries = chassisId.ChassisSeries, ChassisNumber = chassisId.ChassisNumber },
                                                               VIN = vin
                                                           };

            return result;
        }

        /// <summary>
        /// Creates a system request.
        /// </summary>
        /// <returns>The SystemRequest.</returns>
        private static SystemRequest CreateSystemRequest()
        {
            User currentUser = AdapterFactory.Create<IUserAdapter>().CurrentUser;

            SystemRequest result = new SystemRequest
            {
                TaskList = new List<Task>(),
                UserId = currentUser.UserId,
                ClientId = currentUser.ClientId,
                DealerId = currentUser.PartnerId,
                Id = Guid.NewGuid().ToString(),
                ServiceId = "AdministrateSoftware"
            };

            return result;
        }

        /// <summary>
        /// Creates the GetCentralProductInformationTask
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="vin">The VIN.</param>
        /// <returns>The Task</returns>
        private static GetCentralProductInformationTask CreateGetCentralProductInformationTask(ChassisId chassisId, string vin)
        {
            // Create request specific properties
            var result = new GetCentralProductInformationTask
            {
                ProductIdentifierValues = CreateProductIdentifierValues(chassisId, vin),
                PersistProductData = true
            };

            return result;
        }

        /// <summary>
        /// Creates the GetCachedProductInformationTask
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="vin">The VIN.</param>
        /// <returns>The Task</returns>
        private static GetCachedProductInformationTask CreateGetCachedProductInformationTask(ChassisId chassisId, string vin)
        {
            // Create request specific properties
            var result = new GetCachedProductInformationTask
            {
                ProductIdentifierValues = CreateProductIdentifierValues(chassisId, vin),
                RetrieveCentralNodeInformation = true
            };

            return result;
        }

        /// <summary>
        /// Creates the GetNodeCaptionsTask
        /// </summary>
        /// <param name="unusedPackages">The unused packages.</param>
        /// <param name="usedPackages">The used packages.</param>
        /// <returns>The <c>Task</c>s</returns>
        private static List<Task> CreateNodeCaptionsTask(List<Package> unusedPackages, List<Package> usedPackages)
        {
            var unusedAndUsed = unusedPackages.Union(usedPackages);

            var taskListCaptions = unusedAndUsed.Select(p => new GetNodeCaptionsTask
                {
                    ChassisId = new Services.Common.ChassisId { ChassisSeries = p.ChassisId.ChassisSeries, ChassisNumber = p.ChassisId.ChassisNumber },
                    NodeIds =  p.Nodes.Select(n => n.ToService()).ToList()
                });

            var result = taskListCaptions.Cast<Task>().ToList();

            return result;
        }

        /// <summary>
        /// The verification that the nodes in a declared product is okay, or throws InvalidTechnologyException.
        /// </summary>
        /// <param name="product">Current product with nodes as collection</param>
        private static void VerifyNodeTemplateId(Product product)
        {
            // Wrong tech_id received from server
            var invalidNodes = product.CentralNodes.Where(c => c.NodeTemplateId == null);
            if (invalidNodes.Any())
            {
                Tracer.TraceVerbose("Wrong technology - Product: {0}", product);

                throw new InvalidTechnologyException(string.Format("Product: {0}", product));
            }
        }

        #region IProductService

        /// <summary>
        /// Called when the data request process is complete.
        /// </summary>
        /// <param name="dataResponse">The <c>DataResponse</c></param>
        public void DataRequestComplete(DataResponse dataResponse)
        {
        }

        /// <summary>
        /// Called during the data request process to report the progress of the request.
        /// </summary>
        /// <param name="progress">The progress.</param>
        public void DataRequestProgress(int progress)
        {
        }

        /// <summary>
        /// Represents the method that handles a change of the product status.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event arguments.</param>
        public delegate void ProductStatusChangedEventArgsHandler(object sender, ProductStatusChangedEventArgs e);

        /// <summary>
        /// Defines an event that is triggered in ReportStatus handling the server callback if product is available or not.
        /// </summary>
        public event ProductStatusChangedEventArgsHandler ProductStatusChanged;

        /// <summary>
        /// Called by the server to report changes to status changes.
        /// </summary>
        /// <param name="reportStatusResponse">The <c>ReportStatusResponse</c></param>
        public void ReportStatus(ReportStatusResponse reportStatusResponse)
        {
            Tracer.TraceVerboseEntered(new[] { reportStatusResponse });

            var productIsAvailable = false;
            var productIsChanged = reportStatusResponse.ProductStatus == ProductStatusType.Changed;

            if (reportStatusResponse.AdapterStatus == AdapterStatusType.Loaded ||
                reportStatusResponse.AdapterStatus == AdapterStatusType.Ready)
            {
                productIsAvailable = true;
            }

            if (reportStatusResponse.AdapterStatus == AdapterStatusType.Unloaded)
            {
                productIsAvailable = false;
            }

            var eventArgs = new ProductStatusChangedEventArgs(reportStatusResponse.TargetProductId, productIsAvailable, productIsChanged);
            Tracer.TraceInformation(eventArgs.ToString());

            if (ProductStatusChanged != null)
            {
                ProductStatusChanged(this, eventArgs);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region IProductServiceAdapter

        /// <summary>
        /// Registers the client's callback with the server.
        /// </summary>
        /// <returns>
        /// true if the registration was successful, false otherwise.
        /// </returns>
        public bool RegisterStatusEvents()
        {
            Tracer.TraceVerboseEntered();

            var instanceContext = new InstanceContext(this);
            var registerStatusCallbackRequest = new RegisterStatusCallbackRequest();

            lock (connectivityLock)
            {
                try
                {
                    if (productService == null)
                    {
                        productService = new Service<IProductServiceStatus>(Proxy<IProductServiceStatus>.CreateBinding(BindingType.NetNamedPipeSecure), instanceContext);
                        try
                        {
                            registerStatusCallbackRequest.FilterOnSelectedAdapter = true;
                            var response = productService.Proxy.RegisterStatusCallback(registerStatusCallbackRequest);
                        }
                        catch (Exception ex)
                        {
                            Tracer.TraceException(ex);
                            productService.Close();
                            throw;
                        }
                    }

                    Tracer.TraceVerboseLeaving(true);
                    return true;
                }
                catch (Exception ex)
                {
                    Tracer.TraceWarning("Could not register ProductService status callback at startup");
                    Tracer.TraceException(ex);

                    // Invalidate current proxy
                    productService = default(IService<IProductServiceStatus>);

                    Tracer.TraceVerboseLeaving(false);
                    return false;
                }
            }
        }

        #endregion
    }
}
