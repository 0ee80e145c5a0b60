using AutoMapper;
using System.ServiceModel;
using SeldeVan.TechTool.BusinessOrchestrator.Configuration;
using SeldeVan.TechTool.BusinessOrchestrator.Services;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;
using StartFldReadoutRequest = SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts.StartFldReadoutRequest;


namespace SeldeVan.TechTool.BusinessOrchestrator.Gateways
{
    /// <summary>
    /// Gateway for IFldReadoutService
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class FldReadoutService : Gateway, Waf.ServiceContract.BusinessOrchestrator.IFldReadoutService
    {
        private readonly Services.IFldReadoutService fldReadoutService;

        /// <summary>
        /// Creates a new instance of <see cref="FldReadoutService"/>
        /// </summary>
        /// <param name="mapper">Automapper</param>
        /// <param name="fldReadoutService">Service performing the FLD readout</param>
        public FldReadoutService(IMapper mapper, Services.IFldReadoutService fldReadoutService)
            : base(mapper)
        {
            this.fldReadoutService = fldReadoutService;
        }

        /// <summary>
        /// Creates a new instance of <see cref="FldReadoutService"/>
        /// </summary>
        public FldReadoutService()
            : this(UnityConfiguration.Get<IMapper>(), UnityConfiguration.Get<Services.IFldReadoutService>())
        {
        }

        /// <summary>
        /// Verifying packaging of Fld reads.
        /// Starting operation to send FLD request on all nodes and save it locally in cache once achieved
        /// </summary>
        /// <param name="request">service request</param>
        /// <returns>Confirmation</returns>
        public StartFldReadoutResponse StartFldReadout(StartFldReadoutRequest request)
        {
            return DontThrowExceptionFunctionExecution(() =>
            {
                Model.Entities.ErrorContainer container = fldReadoutService.StartFldReadout(Mapper.Map<Product, Model.Entities.Product>(request.Product));
                return Mapper.Map<Model.Entities.ErrorContainer, StartFldReadoutResponse>(container);
            });
        }
    }
}
