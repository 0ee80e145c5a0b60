using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A GetTestModeResponse.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class GetTestModeResponse
    {

        private PublishedTypeEnum testMode;

        /// <summary>
        /// The current state of the Test Mode setting.
        /// Indicates whether to get Test or Released or Development packages.
        /// </summary>
        [MessageBodyMember(Namespace = Constants.Namespace, Name = "TestMode")]
        public PublishedTypeEnum TestMode
        {
            get { return this.testMode; }
            set { this.testMode = value; }
        }
    }
}
