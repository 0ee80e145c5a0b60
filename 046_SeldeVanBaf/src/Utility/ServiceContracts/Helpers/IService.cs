/*
 * Describes a holder of a WCF channel for contract T that exposes the proxy and its
 * ChannelFactory, raises fault events, and lets callers close it or add endpoint behaviors and
 * channel extensions.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace SeldeVan.Baf.Utility.ServiceContracts.Helpers
{
    public interface IService<T>
    {
        /// <summary>
        /// The Obsolete attribute makes the compiler warn any code that still subscribes here
        /// instead of to ChannelFaulted.
        /// </summary>
        [Obsolete("ChannelFaulted should be used instead")]
        event Action Faulted;

        event EventHandler ChannelFaulted;

        T Proxy { get; }
        ChannelFactory<T> Factory { get; }
        void Close();
        void AddEndpointBehavior(IEndpointBehavior endpointBehavior);
        void AddExtension(IExtension<IContextChannel> extension);
    }
}
