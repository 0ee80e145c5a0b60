/*
 * Reports a change in a product's status as a product id plus adapter-connected and
 * product-updated flags, all fixed at construction.
 */
using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
    public class ProductStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The parameterless form gives an empty id with both flags false.
        /// </summary>
        public ProductStatusChangedEventArgs()
        {
            ProductId = "";
            AdapterConnected = false;
            ProductUpdated = false;
        }

        public ProductStatusChangedEventArgs(string productId, bool adapterConnected, bool updated)
        {
            ProductId = productId;
            AdapterConnected = adapterConnected;
            ProductUpdated = updated;
        }

        public string ProductId { get; private set; }
        public bool AdapterConnected { get; private set; }
        public bool ProductUpdated { get; private set; }

        /// <summary>
        /// Builds text like "ProductId=P1, ProductUpdated=True, AdapterConnected=False"; if
        /// anything throws, the empty catch returns whatever was built so far.
        /// </summary>
        public override string ToString()
        {
            string text = "";
            try
            {
                text += "ProductId=" + ProductId;
                text += ", ProductUpdated=" + ProductUpdated.ToString();
                text += ", AdapterConnected=" + AdapterConnected.ToString();
            }
            catch
            {
            }
            return text;
        }
    }
}
