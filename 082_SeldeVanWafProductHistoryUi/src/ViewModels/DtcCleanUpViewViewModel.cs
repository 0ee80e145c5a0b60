/*
 * Loads a task's DTC clean-up details on demand and exposes them to the view as one object.
 * LoadChildren swaps in a fresh Lazy. On the first read of DtcCleanUpInformation, that Lazy
 * fetches the task details from the session repository and turns the affected node IDs into a
 * comma-separated caption list, using a lookup built for the product's chassis. It also clears
 * IsLoading. Any failure is traced and the property then reads null.
 */
using System;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class DtcCleanUpViewViewModel : TaskBaseViewModel
    {
        private readonly ISessionInfoRepository _sessionInfoRepository;

        /// <summary>
        /// Placeholder that yields null, so the property reads null until LoadChildren replaces it
        /// with the loading Lazy.
        /// </summary>
        private Lazy<DtcCleanUpInformation> _lazyDtcCleanUpInformations = new Lazy<DtcCleanUpInformation>(() =>
                                                                                                {
                                                                                                    return null;
                                                                                                });

        private readonly INodeCaptionLookupFactory _nodeCaptionLookupFactory;
        private Product _product;

        public DtcCleanUpViewViewModel(
            ISessionInfoRepository sessionInfoRepository,
            TaskData task,
            Product product,
            INodeCaptionLookupFactory nodeCaptionLookupFactory)
            : base(task)
        {
            _sessionInfoRepository = sessionInfoRepository;
            _product = product;
            _nodeCaptionLookupFactory = nodeCaptionLookupFactory;
        }

        public DtcCleanUpInformation DtcCleanUpInformation
        {
            get
            {
                return _lazyDtcCleanUpInformations.Value;
            }
        }

        internal override void LoadChildren()
        {
            base.LoadChildren();
            // Replacing the Lazy defers the repository call to the next read of the property, and
            // the change notification lets bound views re-read it, so each LoadChildren call leads
            // to at most one load.
            _lazyDtcCleanUpInformations = new Lazy<DtcCleanUpInformation>(GetDtcCleanUpInformation);
            RaisePropertyChanged(() => DtcCleanUpInformation);
        }

        private INodeCaptionLookup CreateNodeCaptionLookup(System.Collections.Generic.IEnumerable<NodeId> nodeIds)
        {
            var productId = _product.ProductId;
            // The chassis ID is carried into the other ChassisId type through its string form;
            // with no product ID or no chassis ID, null goes to the factory.
            var chassisId = (productId != null && productId.ChassisId != null) ? new SeldeVan.Waf.Common.ChassisId(productId.ChassisId.ToString()) : null;

            return _nodeCaptionLookupFactory.Create(chassisId, nodeIds);
        }

        private DtcCleanUpInformation GetDtcCleanUpInformation()
        {
            Tracer.TraceVerboseEntered();

            DtcCleanUpInformation DtcCleanUpInformation = null;

            try
            {
                var dtcCleanUpInformation = _sessionInfoRepository.GetTaskDetailsDtcCleanUp(TaskId);

                var nodeCaptionLookup = CreateNodeCaptionLookup(dtcCleanUpInformation.AffectedNodes);
                string nodesList = string.Empty;

                foreach (var item in dtcCleanUpInformation.AffectedNodes)
                {
                    // Any on a string is true once it holds characters, so a separator precedes
                    // every caption but the first: nodes captioned A and B give "A, B". An empty
                    // first caption adds no text, so no separator precedes the next one.
                    if (nodesList.Any())
                    {
                        nodesList += ", ";
                    }
                    nodesList += nodeCaptionLookup.LookUpNodeCaptionFor(item);
                }

                DtcCleanUpInformation = new DtcCleanUpInformation()
                {
                    CleanUpTime = dtcCleanUpInformation.CleanUpTime,
                    EngineHours = dtcCleanUpInformation.EngineHours,
                    MachineTime = dtcCleanUpInformation.MachineTime,
                    AffectedControlUnits = nodesList.ToString()
                };
            }
            catch (Exception exp)
            {
                // Exceptions from the fetch, the lookup or the loop are traced and swallowed, so
                // the method returns null rather than throwing.
                Tracer.TraceException(exp);
            }
            finally
            {
                // Cleared on success and failure alike, so the loading state ends after the first
                // read of the property.
                IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return DtcCleanUpInformation;
        }
    }
}
