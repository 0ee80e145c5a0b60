/*
 * Fluent wrapper in which calls are registered as expressions and then run by BatchExecute or
 * ParallelExecute; every method returns the wrapper, so calls can be chained.
 */
using System;
using System.Linq.Expressions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public interface ICompositeServiceWrapper
        : IDisposable
    {
        ICompositeServiceWrapper Register<T, TResult>(Expression<Func<T, TResult>> expression, out TResult result);
        ICompositeServiceWrapper Register<T>(Expression<Action<T>> expression);
        ICompositeServiceWrapper BatchExecute();
        ICompositeServiceWrapper ParallelExecute();
    }
}
