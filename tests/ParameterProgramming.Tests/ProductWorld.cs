// The product service as the parameter domain talks to it, for the tests: a TEA2+ product (one node, or more) on an adapter, its
// parameters (APCI+ metadata and value XML, as the APCI+ library reads them) and the tasks the domain sends
// (product information, product id, read/write product parameters, broadcast state). Errors are set per task type.
using System;
using System.Collections.Generic;
using System.Linq;
using Moq;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.User;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using PsParameter = SeldeVan.Waf.ProductService.Services.Parameter;

namespace ParameterProgramming.Tests
{
    internal sealed class ProductWorld : IProductServiceProxyFactory
    {
        private readonly Mock<IProductService> service = new Mock<IProductService>();
        private readonly Dictionary<Type, ProductServiceProxyExceptionReason> errors = new Dictionary<Type, ProductServiceProxyExceptionReason>();
        private readonly Tea2PlusNodeId ems = new Tea2PlusNodeId { NodeName = new NodeName { Family = "ECU", Type = "EMS", Position = "1" } };
        private readonly Dictionary<string, Tea2PlusNodeId> sourceNodes = new Dictionary<string, Tea2PlusNodeId>();

        public ProductWorld()
        {
            Connected = true;
            Parameters = new Dictionary<string, string[]>
            {
                // code -> metadata, value
                { "RSL", new[] { Metadata("RSL", "Road speed limit", "EcuView, ReadWrite", "<Scalar Unit='km/h' Min='30' Max='90' Decimals='0'/>"), "<Tea2PlusParameterValue><Scalar>89</Scalar></Tea2PlusParameterValue>" } },
                { "ODO", new[] { Metadata("ODO", "Odometer", "EcuView", "<Scalar Unit='km' Min='0' Max='9999999' Decimals='0'/>"), "<Tea2PlusParameterValue><Scalar>152000</Scalar></Tea2PlusParameterValue>" } },
            };
            Written = new List<WriteProductParametersTask>();
            service.Setup(s => s.ExecuteSystemRequest(It.IsAny<SystemRequest>())).Returns<SystemRequest>(r => Answer(new SystemResponse(), r.TaskList));
            service.Setup(s => s.ExecuteDataRequest(It.IsAny<DataRequest>())).Returns<DataRequest>(r => Answer(new DataResponse(), r.TaskList));
        }

        public bool Connected { get; set; }

        public Dictionary<string, string[]> Parameters { get; private set; }

        public List<WriteProductParametersTask> Written { get; private set; }

        /// <summary>Another TEA2+ node of the product (ECU, the type, position 1), which holds the parameters with the codes.</summary>
        public void AddNode(string type, params string[] codes)
        {
            var node = new Tea2PlusNodeId { NodeName = new NodeName { Family = "ECU", Type = type, Position = "1" } };
            foreach (var code in codes)
            {
                sourceNodes[code] = node;
            }
        }

        public void Fail<TTask>(ProductServiceProxyExceptionReason reason)
        {
            errors[typeof(TTask)] = reason;
        }

        public IProductServiceProxy Create()
        {
            var wrapper = new Mock<IService<IProductService>>();
            wrapper.SetupGet(w => w.Proxy).Returns(service.Object);
            return new ProductServiceProxy(wrapper.Object, "U1", "en-GB", "C1", "D1");
        }

        /// <summary>The parameter domain as the program builds it for a metric user.</summary>
        public IParameterService CreateParameterService()
        {
            return new ParameterServiceFactory(this, new UserProfile { UserId = "U1", PrimaryLanguage = "en-GB", ClientId = "C1", DealerId = "D1", UnitSystem = UnitSystem.Metric }).Create();
        }

        private static string Metadata(string code, string caption, string flags, string definition)
        {
            return string.Format("<Tea2PlusParameterMetadata Code='{0}' Caption='{1}' AccessMode='ReadWrite' PresentationFlags='{2}'>{3}</Tea2PlusParameterMetadata>", code, caption, flags, definition);
        }

        private T Answer<T>(T response, IEnumerable<Task> tasks) where T : Response
        {
            response.TaskResponseList = new List<TaskResponse>();
            foreach (var task in tasks)
            {
                ProductServiceProxyExceptionReason reason;
                var answer = errors.TryGetValue(task.GetType(), out reason)
                    ? new TaskResponse { Error = new Error { ErrorCode = (int)reason, Description = reason.ToString() } }
                    : Answer(task);
                response.TaskResponseList.Add(answer);
            }

            if (response.TaskResponseList.Any(r => r.Error != null))
            {
                response.Error = new Error { ErrorCode = (int)ProductServiceProxyExceptionReason.ErrorInTask };
            }

            return response;
        }

        private TaskResponse Answer(Task task)
        {
            if (task is GetCachedProductInformationTask)
            {
                return new GetCachedProductInformationResponse { Product = Product() };
            }

            if (task is GetProductIdTask)
            {
                return new GetProductIdResponse { ProductId = "PRD-1" };
            }

            if (task is SetBroadcastStateTask)
            {
                return new SetBroadcastStateResponse();
            }

            var read = task as ReadProductParametersTask;
            if (read != null)
            {
                var codes = ((CodeParameterFilter)read.ParameterFilter).Codes;
                return new ReadProductParametersResponse
                {
                    Parameters = Parameters.Where(p => codes.Contains(p.Key)).Select(p => new PsParameter
                    {
                        Code = p.Key, MetadataAsXml = p.Value[0], ValueAsXml = p.Value[1], GuiVisible = true, Type = SeldeVan.Waf.ProductService.Services.ParameterType.Customer,
                        SourceNodes = new List<NodeId> { sourceNodes.ContainsKey(p.Key) ? sourceNodes[p.Key] : ems }, Groups = new List<ParameterGroup>()
                    }).ToList(),
                    ParameterExceptions = new List<ParameterException>(),
                    ParameterContext = new ParameterContext { RelatedParameters = new List<PsParameter>(), Relations = new List<ParameterRelation>() }
                };
            }

            var write = task as WriteProductParametersTask;
            if (write != null)
            {
                Written.Add(write);
                foreach (var container in write.Parameters)
                {
                    Parameters[container.Code][1] = container.Value;
                }

                return new WriteProductParametersResponse();
            }

            throw new NotSupportedException(task.GetType().Name);
        }

        private Product Product()
        {
            return new Product
            {
                IsConnected = Connected,
                ProductIdentifierValues = new ProductIdentifierValues { ProductId = "PRD-1", VIN = "VIN1", ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" } },
                ModelIdentifierValues = new ModelIdentifierValues { ElectricalSystem = ArchitectureType.Tea2Plus, BusinessArea = "Truck", CompanyCode = "V", Model = "FH" },
                ProductMismatch = new ProductMismatchStatus(),
                LogicalNodes = new[] { ems }.Concat(sourceNodes.Values.Distinct()).Select(n => new LogicalNode { NodeId = n, PhysicalNode = new PhysicalNode { NodeId = n, ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" } } }).ToList()
            };
        }
    }
}
