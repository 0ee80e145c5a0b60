using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetUserSettingsResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetUserSettingsResponse
    {

        private UserSettings userSettings;

        /// <summary>
        /// An object consisting of CLUP's user settings.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "UserSettings")]
        public UserSettings UserSettings
        {
            get { return this.userSettings; }
            set { this.userSettings = value; }
        }
    }
}
