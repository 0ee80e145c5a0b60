using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A ReportEmblaIdRequest.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ReportEmblaIdRequest
    {

        private int emblaId;

        /// <summary>
        /// The embla ID of the current user.
        /// Indicate (by agreement) that the other user group is being used because MainSettings were locked and the user doesn't have right to change them, need to report this back (as part of the message header) so log can be made and agent can take into account when displaying information, available functions etc. 
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "EmblaId")]
        public int EmblaId
        {
            get { return this.emblaId; }
            set { this.emblaId = value; }
        }
    }
}
