/*
 * Internal WCF client operation selector that also supplies an action string and HTTP header
 * name-value pairs.
 */
using System.Collections.Generic;
using System.ServiceModel.Dispatcher;

namespace SeldeVan.TechTool.ServiceWrapper.Communication.MessageInspectors
{
    internal interface IContractInspectorClientOperationSelector
        : IClientOperationSelector
    {
        string GetAction();
        IDictionary<string, string> GetHttpHeaders();
    }
}
