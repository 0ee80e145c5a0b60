/*
 * Exposes the current vehicle as a service operation. Each request creates a new BComManager with
 * the default factory and returns whatever GetCurrentVehicle produces. That method handles its own
 * errors, so none are handled here.
 */
using System.ServiceModel;
using SeldeVan.Waf.BComService.DataContracts;
using SeldeVan.Waf.BComService.ServiceContracts;

namespace SeldeVan.Waf.BComService
{
    [ServiceBehavior(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class BComService : IBComService
    {

        [OperationBehavior]
        public GetCurrentVehicleResponseMessage GetCurrentVehicle(GetCurrentVehicleRequestMessage request)
        {
            GetCurrentVehicleResponse responseMessage = new GetCurrentVehicleResponse();
            BComManager manager = new BComManager();
            responseMessage.Vehicle = manager.GetCurrentVehicle();

            return new GetCurrentVehicleResponseMessage(responseMessage);
        }

    }
}
