/*
 * Service wrapper for duplex use: callers subscribe a handler to a callback contract member chosen
 * by expression, remove one subscription or all of them, and may pass a TCallback instance with
 * each request.
 */
using System;
using System.Linq.Expressions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public interface IServiceWrapperWithCallback<TService, TCallback>
        : IServiceWrapper<TService>, IDisposable
    {
        void SubscribeFor<TArg1>(Expression<Action<TCallback>> expression, Action<TArg1> action);
        void Unsubscribe(Expression<Action<TCallback>> expression);
        void Request(Expression<Action<TService>> expression, TCallback callback);
        TResult Request<TResult>(Expression<Func<TService, TResult>> expression, TCallback callback);
        void UnsubscribeAll();
    }
}
