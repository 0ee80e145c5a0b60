/*
 * Connects to the diagnostic system's engine label service. GetUnprintedLabels turns each
 * unprinted entry from the service into a Tea2Label made by the label factory and attaches this
 * adapter to it. When such a label prints, it calls back into Print here to get the image path for
 * its chassis. The service wrapper and the factory are both created on first use and then reused.
 */
using System;
using System.Collections.Generic;
using Torronix.VCADSPro.VCUIService.Contract;
using Torronix.VCADSPro.VCUIService.Contract.DataContract;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads
{
    /// <summary>
    /// Default implementation for the <see cref="IVcadsAdapter"/> contract.
    /// </summary>
    public class VcadsAdapter : IVcadsAdapter
    {
        /// <summary>
        /// Obtained once from ServiceFactory on first use and reused for every later call.
        /// </summary>
        private IService<IVcadsEngineLabelService> vcadsEngineLabelService;
        private ILabelFactory labelFactory;
        /// <summary>
        /// Gets the handler for service creation.
        /// </summary>
        protected Proxies.IServiceFactory ServiceFactory { get; set; }

        /// <summary>
        /// Gets The Vcads Engine Label service.
        /// </summary>
        protected IService<IVcadsEngineLabelService> VcadsEngineLabelService
        {
            get
            {
                if (vcadsEngineLabelService == null)
                {
                    vcadsEngineLabelService = ServiceFactory.GetVcadsEngineLabelService();
                }
                return vcadsEngineLabelService;
            }
        }

        /// <summary>
        /// Defaults to a new LabelFactory on first read; a caller may assign another factory before
        /// labels are created.
        /// </summary>
        public ILabelFactory LabelFactory
        {
            get
            {
                if (labelFactory == null)
                {
                    labelFactory = new LabelFactory();
                }
                return labelFactory;
            }
            set
            {
                labelFactory = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VcadsAdapter"/> class.
        /// </summary>
        /// <param name="serviceFactory">A handler to service creation.</param>
        /// <exception cref="ArgumentNullException">Thrown if <c>serviceFactory</c> is null.</exception>
        public VcadsAdapter(Proxies.IServiceFactory serviceFactory)
        {
            // The factory is required here because the service is resolved from it lazily,
            // possibly long after construction.
            if (serviceFactory == null)
            {
                throw new ArgumentNullException("serviceFactory");
            }
            ServiceFactory = serviceFactory;
        }

        #region Implementation of IVcadsAdapter

        /// <summary>
        /// Gets the unprinted labels available to print.
        /// </summary>
        /// <returns>A list of unprinted labels available for printing.</returns>
        /// <exception cref="WafException">If the adapter cannot fetch the labels for printing.</exception>
        public IList<ILabel> GetUnprintedLabels()
        {
            Tracer.TraceVerboseEntered();

            var result = new List<ILabel>();
            var request = new GetUnprintedEngineLabelsRequest();
            var response = VcadsEngineLabelService.Proxy.GetUnprintedEngineLabels(request);

            // When the response carries an error, a WafException is thrown.
            if (response.Error == null)
            {
                foreach (var engineLabel in response.EngineLabels)
                {
                    var tea2Label = LabelFactory.CreateTea2Label(engineLabel.ChassisId, engineLabel.DownloadedDate);
                    // Each label needs this back-reference, because Tea2Label.Print throws when
                    // its VcadsAdapter is null.
                    tea2Label.VcadsAdapter = this;
                    result.Add(tea2Label);
                }
            }
            else
            {
                throw new WafException("Cannot fetch the unprinted engine labels.");
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Prints the label with the corresponding chassis.
        /// </summary>
        /// <returns>Image path.</returns>
        /// <param name="chassisId"></param>
        /// <exception cref="WafException">If the adapter cannot print the label.</exception>
        public string Print(string chassisId)
        {
            Tracer.TraceVerboseEntered();

            // Whitespace-only ids are rejected in the same way as null or empty ones.
            if (chassisId == null || string.IsNullOrEmpty(chassisId.Trim()))
            {
                throw new ArgumentException("Cannot be empty", "chassisId");
            }

            var request = new PrintEngineLabelRequest() { ChassisId = chassisId };
            var response = VcadsEngineLabelService.Proxy.PrintEngineLabel(request);

            // Returns the path of the image the service produced, or throws a
            // WafException when the response reports an error.
            if(response.Error == null) {
                return response.ImagePath;
            }
            Tracer.TraceVerboseLeaving();
            throw new WafException("Cannot print the engine label.");
        }

        #endregion
    }
}
