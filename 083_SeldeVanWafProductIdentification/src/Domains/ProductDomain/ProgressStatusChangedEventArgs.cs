/*
 * Wraps the IState that changed so ProgressManager's events can hand it to handlers; the property
 * stays settable after construction.
 */
using System;
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class ProgressStatusChangedEventArgs : EventArgs
    {
        public ProgressStatusChangedEventArgs(IState state)
        {
            this.ProductIdentificationState = state;
        }

        public IState ProductIdentificationState { get; set; }

    }
}
