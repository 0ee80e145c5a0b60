/*
 * The ECU information of a session: one HwSwModuleViewModel per control unit that the session
 * recorded, named through the node caption lookup. As a task row it shows the session of its own
 * task; in the product details (resolved from the container) it shows the session of the
 * product's latest ECU read-out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.Utility.Common;
using DomainHwSwModule = SeldeVan.Waf.ProductHistory.Ui.Domain.HwSwModule;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class EcuInformationViewViewModel : TaskBaseViewModel
    {
        private readonly ISessionInfoRepository sessionInfoRepository;
        private readonly Product product;
        private readonly INodeCaptionLookupFactory nodeCaptionLookupFactory;
        private readonly IProductServiceProxy productServiceProxy;

        private Lazy<IList<HwSwModuleViewModel>> lazyControlUnits = new Lazy<IList<HwSwModuleViewModel>>(() => new List<HwSwModuleViewModel>());

        public EcuInformationViewViewModel(ISessionInfoRepository sessionInfoRepository, Product product, TaskData task, INodeCaptionLookupFactory nodeCaptionLookupFactory, IProductServiceProxy productServiceProxy)
            : base(task)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            this.product = product;
            this.nodeCaptionLookupFactory = nodeCaptionLookupFactory;
            this.productServiceProxy = productServiceProxy;
        }

        [InjectionConstructor]
        public EcuInformationViewViewModel(ISessionInfoRepository sessionInfoRepository, IProductSessionRepository productSessionRepository, IProductInfoRepository productInfoRepository, IProductHistoryContext productHistoryContext, INodeCaptionLookupFactory nodeCaptionLookupFactory, IProductServiceProxy productServiceProxy)
            : this(sessionInfoRepository,
                   productInfoRepository.GetProductInfo(productHistoryContext.ProductIdentification),
                   GetLatestEcuReadOutTask(productSessionRepository, productInfoRepository, productHistoryContext),
                   nodeCaptionLookupFactory,
                   productServiceProxy)
        {
            LoadChildren();
        }

        public IList<HwSwModuleViewModel> ControlUnits => lazyControlUnits.Value;

        internal override void LoadChildren()
        {
            base.LoadChildren();
            lazyControlUnits = new Lazy<IList<HwSwModuleViewModel>>(GetControlUnits);
            RaisePropertyChanged(() => ControlUnits);
        }

        private static TaskData GetLatestEcuReadOutTask(IProductSessionRepository productSessionRepository, IProductInfoRepository productInfoRepository, IProductHistoryContext productHistoryContext)
        {
            var product = productInfoRepository.GetProductInfo(productHistoryContext.ProductIdentification);
            return productSessionRepository.GetLatestEcuReadOutTask(new GetLatestEcuReadOutTaskRequest { Product = product }) ?? new TaskData();
        }

        private IList<HwSwModuleViewModel> GetControlUnits()
        {
            Tracer.TraceVerboseEntered();
            IList<HwSwModuleViewModel> controlUnits = new List<HwSwModuleViewModel>();
            try
            {
                if (SessionId != Guid.Empty)
                {
                    var nodes = sessionInfoRepository.GetTaskDetailsNodes(SessionId) ?? new List<Node>();
                    var productId = product != null ? product.ProductId : null;
                    var chassisId = (productId != null && productId.ChassisId != null) ? new SeldeVan.Waf.Common.ChassisId(productId.ChassisId.ChassisSeries, productId.ChassisId.ChassisNumber) : null;
                    var nodeCaptionLookup = nodeCaptionLookupFactory.Create(chassisId, nodes.Select(n => n.NodeId));

                    controlUnits = nodes
                        .Select(node => new HwSwModuleViewModel(
                            nodeCaptionLookup.LookUpNodeCaptionFor(node.NodeId),
                            node.NodeTemplateId,
                            (node.HwSwModules ?? new List<HwSwModule>()).Select(module => new DomainHwSwModule
                            {
                                Type = module.ModuleType,
                                PartNumber = module.PartNo,
                                SerialNumber = module.SerialNumber
                            })))
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return controlUnits;
        }
    }
}
