using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetSettingsLockedResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetSettingsLockedResponse
    {

        private bool locked;

        /// <summary>
        /// Flag whether the settings are locked.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Locked")]
        public bool Locked
        {
            get { return this.locked; }
            set { this.locked = value; }
        }
    }
}
