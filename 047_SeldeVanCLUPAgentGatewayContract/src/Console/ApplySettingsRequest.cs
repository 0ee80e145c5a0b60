using System;
using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract.Console
{
    /// <summary>
    /// An ApplySettingsRequest carries settings to be applied by the console.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class ApplySettingsRequest
    {

        private Settings settings;

        /// <summary>
        /// An object consisting of CLUP settings.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "Settings")]
        public Settings Settings
        {
            get { return this.settings; }
            set { this.settings = value; }
        }
    }
}
