/*
 * Shows the wait cursor when a caller marks the interface busy, then clears it once the dispatcher
 * next reaches application-idle priority, meaning queued work has drained. A static flag shared by
 * both methods keeps only one idle timer pending at a time.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace SeldeVan.Waf.Login.Ui.Base
{
    public static class UiServices
    {
        /// <summary>
        /// True from the first busy call until the idle tick; it is shared across all callers.
        /// </summary>
        private static bool IsBusy;
        public static void SetBusyState()
        {
            UiServices.SetBusyState(true);
        }
        private static void SetBusyState(bool busy)
        {
            // Repeated calls while already busy change nothing, so no second timer is queued.
            if (busy != UiServices.IsBusy)
            {
                UiServices.IsBusy = busy;
                Mouse.OverrideCursor = (busy ? Cursors.Wait : null);
                if (UiServices.IsBusy)
                {
                    try
                    {
                        // This constructor starts the timer at once; the zero interval plus idle
                        // priority makes it tick only after pending higher-priority work.
                        new DispatcherTimer(TimeSpan.FromSeconds(0.0), DispatcherPriority.ApplicationIdle, new EventHandler(UiServices.dispatcherTimer_Tick), Application.Current.Dispatcher);
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
        }

        private static void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer dispatcherTimer = sender as DispatcherTimer;
            if (dispatcherTimer != null)
            {
                UiServices.SetBusyState(false);
                // Stopping keeps the timer from ticking again.
                dispatcherTimer.Stop();
            }
        }
    }
}
