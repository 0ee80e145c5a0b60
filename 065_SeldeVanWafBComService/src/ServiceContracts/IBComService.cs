/*
 * The current vehicle service: the vehicle selected in the workshop client, as the BCom side asks for it.
 */
using System.ServiceModel;
using SeldeVan.Waf.BComService.DataContracts;

namespace SeldeVan.Waf.BComService.ServiceContracts
{
    [ServiceContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public interface IBComService
    {
        [OperationContract]
        GetCurrentVehicleResponseMessage GetCurrentVehicle(GetCurrentVehicleRequestMessage request);
    }
}
