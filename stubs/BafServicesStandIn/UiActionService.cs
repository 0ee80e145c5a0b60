// Stand-in for the maker's local UI action service (IUiActionService), which hands requests to the shell's UI; there
// is no shell here: a business service a client asks to open is shown on the console.
using System;
using System.ServiceModel;
using SeldeVan.Baf.UiActionService.Services;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class UiActionService : IUiActionService
    {
        public OpenBusinessServiceResponse OpenBusinessService(OpenBusinessServiceRequest openBusinessServiceRequest)
        {
            Console.WriteLine("Open business service {0}: {1}({2}){3}{4}", openBusinessServiceRequest.ApplicationId,
                openBusinessServiceRequest.Method, openBusinessServiceRequest.MethodInputData,
                openBusinessServiceRequest.Popup ? " popup" : "", openBusinessServiceRequest.Modal ? " modal" : "");
            return new OpenBusinessServiceResponse();
        }

        public ConnectCurrentUserResponse ConnectCurrentUser(ConnectCurrentUserRequest connectCurrentUserRequest)
        {
            throw new NotSupportedException("ConnectCurrentUser is not stood in.");
        }

        public DisconnectCurrentUserResponse DisconnectCurrentUser(DisconnectCurrentUserRequest disconnectCurrentUserRequest)
        {
            throw new NotSupportedException("DisconnectCurrentUser is not stood in.");
        }

        public SwitchUserResponse SwitchUser(SwitchUserRequest switchUserRequest)
        {
            throw new NotSupportedException("SwitchUser is not stood in.");
        }

        public ExitResponse Exit(ExitRequest exitRequest)
        {
            throw new NotSupportedException("Exit is not stood in.");
        }

        public CloseBusinessServiceResponse CloseBusinessService(CloseBusinessServiceRequest closeBusinessServiceRequest)
        {
            throw new NotSupportedException("CloseBusinessService is not stood in.");
        }

        public SetCurrentScopeMessageResponse SetCurrentScopeMessage(SetCurrentScopeMessageRequest setCurrentScopeMessageRequest)
        {
            throw new NotSupportedException("SetCurrentScopeMessage is not stood in.");
        }
    }
}
