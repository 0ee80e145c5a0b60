/*
 * Strategy that performs a call on T described by an expression tree, with or without a result,
 * optionally passing a callback object; it also exposes Faulted.
 */
using System;
using System.Linq.Expressions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public interface ICommunicationStrategy<T>
        : IDisposable
    {
        void PerformCommunication(Expression<Action<T>> expression, object callback = null);
        TResult PerformCommunication<TResult>(Expression<Func<T, TResult>> expression, object callback = null);
        event EventHandler Faulted;
    }
}
