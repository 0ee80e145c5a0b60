using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events
{
    /// <summary>
    /// Event arguments for ProductMismatch changed event.
    /// </summary>
    public class ProductMismatchChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="productMismatch"></param>
        public ProductMismatchChangedEventArgs(ProductMismatch productMismatch)
        {
            this.ProductMismatch = productMismatch;
        }

        /// <summary>
        /// Gets a flag that indicate Product mismatch in EPA.
        /// </summary>
        public ProductMismatch ProductMismatch { get; private set; }
    }

    /// <summary>
    /// Event arguments for product selected state changed event.
    /// </summary>
    public class SelectedStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isSelected"></param>
        public SelectedStateChangedEventArgs(bool isSelected)
        {
            this.IsSelected = isSelected;
        }

        /// <summary>
        /// Indicates whether the product was selected
        /// </summary>
        public bool IsSelected { get; private set; }
    }

    /// <summary>
    /// Event arguments for connected state changed event.
    /// </summary>
    public class ConnectivityChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="isConnected"></param>
        public ConnectivityChangedEventArgs(bool isConnected)
        {
            this.IsConnected = isConnected;
        }

        /// <summary>
        /// Indicates whether the product was connected
        /// </summary>
        public bool IsConnected { get; private set; }
    }

    /// <summary>
    /// Event arguments for battery voltage changed event.
    /// </summary>
    public class BatteryVoltageChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="voltage"></param>
        public BatteryVoltageChangedEventArgs(string voltage)
        {
            this.BatteryVoltage = voltage;
        }

        /// <summary>
        /// Gets the battery voltage.
        /// </summary>
        public string BatteryVoltage { get; private set; }
    }

    /// <summary>
    /// Event arguments for fault codes count changed event.
    /// </summary>
    public class FaultCodesCountChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="count"></param>
        public FaultCodesCountChangedEventArgs(int count)
        {
            this.FaultCodesCount = count;
        }

        /// <summary>
        /// Gets the count value.
        /// </summary>
        public int FaultCodesCount { get; private set; }
    }

}
