/*
 * Extends the monitor contract with a required session and a callback channel, through which a
 * client can Subscribe and UnSubscribe.
 */
using System.ServiceModel;

namespace SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService
{
    [ServiceContract(Namespace = "http://SeldeVan/Baf/ServiceMonitorService",
    SessionMode = SessionMode.Required,
    CallbackContract = typeof(IServiceMonitorCallback))]

    public interface IServiceMonitorExtended : IServiceMonitorService
    {
        /// <summary>
        /// One-way, so the client gets no reply or fault back from this call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Subscribe();

        [OperationContract(IsOneWay = true)]
        void UnSubscribe();
    }
}
