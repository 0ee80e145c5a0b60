/*
 * Base for the value adapters that adds a MustBeRecreated event to property change notification;
 * any caller can raise it.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System;
    using SeldeVan.Baf.Ui.Common;

    internal abstract class ParameterValue : NotifyPropertyChanged
    {
        public event EventHandler MustBeRecreated;

        public void RaiseMustBeRecreated()
        {
            // Copied to a local so the null check and the call see the same delegate.
            EventHandler handler = MustBeRecreated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
