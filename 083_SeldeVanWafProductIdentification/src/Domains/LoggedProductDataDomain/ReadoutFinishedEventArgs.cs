namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain
{
    using System;

    /// <summary>
    /// EventArgs for finished readout
    /// </summary>
    public class ReadoutFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReadoutFinishedEventArgs"/> class.
        /// </summary>
        /// <param name="prioOneFinished">Is prioOne finished</param>
        public ReadoutFinishedEventArgs(bool prioOneFinished)
        {
            this.PrioOneFinished = prioOneFinished;
        }

        /// <summary>
        /// Gets a value indicating whether readout is finished.
        /// </summary>
        public bool PrioOneFinished
        {
            get;
            private set;
        }
    }
}
