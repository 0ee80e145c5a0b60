/*
 * Adapter that returns a list of ServiceInformation entries; because it extends IAdapter, it can
 * serve as T for IAdapterFactory.
 */
using System.Collections.Generic;
using SeldeVan.TechTool.ServiceWrapper.Adapters;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain
{
    public interface IServiceAdapter
        : IAdapter
    {
        IList<ServiceInformation> GetServiceInformationList();
    }
}
