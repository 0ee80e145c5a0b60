/*
 * Applies security either per call, given the operation context, service URI and binding, or once
 * to a channel factory.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies
{
    public interface ISecurityStrategy
    {
        void Secure(OperationContext operationContext, Uri serviceUri, Binding binding);
        void SecureChannelFactory<TService>(IChannelFactory<TService> factory);
    }
}
