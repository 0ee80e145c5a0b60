/*
 * Response message returning a count of updates as a single unwrapped body element in the contract
 * namespace.
 */
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A CheckForNumberOfUpdatesResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class CheckForNumberOfUpdatesResponse
    {
        /// <summary>
        /// Defaults to zero, so a response built without setting the count reports no updates.
        /// </summary>
        private int numberOfUpdates;

        /// <summary>
        /// Number of updates
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "NumberOfUpdates")]
        public int NumberOfUpdates
        {
            get { return this.numberOfUpdates; }
            set { this.numberOfUpdates = value; }
        }
    }
}
