/*
 * Wrapper that sends requests to TService described as expression trees, returns a result when the
 * expression has one, and exposes Faulted.
 */
using System;
using System.Linq.Expressions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public interface IServiceWrapper<TService>
        : IDisposable
    {
        void Request(Expression<Action<TService>> expression);
        TResult Request<TResult>(Expression<Func<TService, TResult>> expression);
        event EventHandler Faulted;
    }
}
