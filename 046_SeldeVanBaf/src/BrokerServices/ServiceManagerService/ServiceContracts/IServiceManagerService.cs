/*
 * Untyped contract whose wildcard Action and ReplyAction send every incoming message to
 * ProcessMessage as a raw Message.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.Baf.BrokerServices.ServiceManagerService.ServiceContracts
{
    [ServiceContract]
    public interface IServiceManagerService
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message ProcessMessage(Message requestMessage);
    }
}
