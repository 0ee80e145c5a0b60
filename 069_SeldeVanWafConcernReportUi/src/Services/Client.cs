/*
 * Gets the client identifier by sending an empty ClientInfoRequest to the injected IClientService
 * and returning the Id of its response, with the call wrapped in verbose entry and exit traces.
 */
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Models;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
     /// <summary>
    /// Client information service.
    /// </summary>
    internal sealed class Client :IClient
    {
            #region Properties

        private IClientService ClientService { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor for the Client.
        /// </summary>
        /// <param name="clientService">The client service.</param>
        internal Client(IClientService clientService)
        {
            ClientService = clientService;
         }

        #endregion Constructors
             #region IClient Members
             public string GetClientId()
             {
                 try
                 {
                     Tracer.TraceVerboseEntered();
                  
                     ClientInfoRequest request = new ClientInfoRequest();

                     // The id is not cached, so each GetClientId call makes a new request to the
                     // service.
                     ClientInfoResponse response = ClientService.GetClient(request);

                     return response.Id;



                 }
                 finally
                 {
                     // Runs whether GetClient returns or throws, so entry and exit traces stay
                     // paired.
                     Tracer.TraceVerboseLeaving();
                 }
             }
             #endregion IClient Members

        }
}
