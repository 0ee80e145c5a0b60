// Client message of the SessionDataService callback OnSessionStateChanged: wraps the changed SessionStateChanged.
namespace SeldeVan.Baf.Utility.Proxies.SessionDataService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnSessionStateChanged", WrapperNamespace="http://SeldeVan/Baf/SessionDataService", IsWrapped=true)]
    public class OnSessionStateChanged
    {
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://SeldeVan/Baf/SessionDataService", Order=0)]
        public SessionStateChanged sessionStateChanged;
    }
}
