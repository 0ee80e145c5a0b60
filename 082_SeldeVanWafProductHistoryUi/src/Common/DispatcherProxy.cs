/*
 * Adapts a WPF Dispatcher to IDispatcher. Each BeginInvoke result is wrapped in a
 * DispatcherOperationProxy that points back to this proxy.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    internal class DispatcherProxy : IDispatcher
    {
        private readonly Lazy<Dispatcher> lazyTarget;

        public DispatcherProxy(Dispatcher target):this(new Lazy<Dispatcher>(() => target))
        {
        }

        /// <summary>
        /// Application.Current.Dispatcher is read on the first BeginInvoke, not here. Lazy then
        /// keeps that dispatcher for every later call.
        /// </summary>
        public DispatcherProxy() : this(new Lazy<Dispatcher>(() => Application.Current.Dispatcher))
        {
        }

        private DispatcherProxy(Lazy<Dispatcher> lazyTarget)
        {
            this.lazyTarget = lazyTarget;
        }

        private Dispatcher Target { get { return lazyTarget.Value; } }

        public IDispatcherOperation BeginInvoke(Delegate method, params object[] args)
        {
            return new DispatcherOperationProxy(Target.BeginInvoke(method, args), this);
        }
    }
}
