using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// An AddToLogRequest.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class AddToLogRequest
    {

        private LogEvent eventField;

        /// <summary>
        /// Wrap our LogEvent in something for transfer
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Event")]
        public LogEvent Event
        {
            get { return this.eventField; }
            set { this.eventField = value; }
        }
    }
}
