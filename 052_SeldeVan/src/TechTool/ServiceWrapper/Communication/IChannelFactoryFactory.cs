/*
 * Disposable factory of WCF channel factories for contract T; one Create overload also takes the
 * Binding to build with.
 */
using System;
using System.ServiceModel.Channels;
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
    public interface IChannelFactoryFactory<T>
        : IFactory<IChannelFactory<T>>, IDisposable
    {
        IChannelFactory<T> Create(object key, Binding binding);
    }
}
