/*
 * Stand-in for SeldeVan.Waf.Ui.Common.Threading.IExecutionContext and WpfContext (the maker's UI
 * framework): runs work on the UI thread, waiting (Invoke) or queued at a priority (BeginInvoke).
 * WpfContext uses the WPF application's dispatcher, or the current thread's when there is no application.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace SeldeVan.Waf.Ui.Common.Threading
{
    public interface IExecutionContext
    {
        void Invoke(Action action);

        void BeginInvoke(Action action, DispatcherPriority priority);
    }

    public class WpfContext : IExecutionContext
    {
        private static Dispatcher Dispatcher =>
            Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher;

        public void Invoke(Action action)
        {
            var dispatcher = Dispatcher;
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }

        public void BeginInvoke(Action action, DispatcherPriority priority)
        {
            Dispatcher.BeginInvoke(action, priority);
        }
    }
}
