/*
 * Wraps a WPF DispatcherOperation as an IDispatcherOperation and carries the IDispatcher proxy
 * that started it, so callers only see the interface types.
 */
using System.Windows.Threading;

namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    internal class DispatcherOperationProxy : IDispatcherOperation
    {
        private readonly DispatcherOperation _target;

        public DispatcherOperationProxy(DispatcherOperation target, IDispatcher dispatcher)
        {
            Dispatcher = dispatcher;

            _target = target;
        }

        public IDispatcher Dispatcher { get; private set; }
    }
}
