/*
 * The request and response messages of the current vehicle and current user services; each
 * response message carries its response body.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace SeldeVan.Waf.BComService.DataContracts
{
    [MessageContract]
    public class GetCurrentVehicleRequestMessage
    {
    }

    [MessageContract]
    public class GetCurrentVehicleResponseMessage
    {
        public GetCurrentVehicleResponseMessage()
        {
        }

        public GetCurrentVehicleResponseMessage(GetCurrentVehicleResponse getCurrentVehicleResponse)
        {
            GetCurrentVehicleResponse = getCurrentVehicleResponse;
        }

        [MessageBodyMember]
        public GetCurrentVehicleResponse GetCurrentVehicleResponse { get; set; }
    }

    [DataContract(Namespace = "http://www.company.example/Waf/Vehicle/CurrentVehicleService")]
    public class GetCurrentVehicleResponse
    {
        [DataMember]
        public SelectedVehicle Vehicle { get; set; }
    }

    [MessageContract]
    public class GetCurrentUserIdRequestMessage
    {
    }

    [MessageContract]
    public class UserIdResponseMessage
    {
        public UserIdResponseMessage()
        {
        }

        public UserIdResponseMessage(UserIdResponse userIdResponse)
        {
            UserIdResponse = userIdResponse;
        }

        [MessageBodyMember]
        public UserIdResponse UserIdResponse { get; set; }
    }

    [DataContract(Namespace = "http://microsoft.com/webservices/")]
    public class UserIdResponse
    {
        [DataMember]
        public string UserId { get; set; }
    }
}
