/*
 * Carries an immutable snapshot of one product's and adapter's connection flags for a
 * status-change event. All values are fixed by a constructor behind private setters. ToString
 * renders them as a log line, and IsArchitectureReqStarted combines several of them into one
 * condition.
 */
using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain {
    public class ProductStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// ProductConnecting starts as false rather than null, so ToString includes it for default
        /// instances.
        /// </summary>
        public ProductStatusChangedEventArgs()
        {
            this.ProductId = "";
            this.ProductConnecting = false;
            this.ProductConnected = false;
            this.IsTheSelectedProduct = false;
            this.AdapterConnected = false;
            this.IsTheSelectedAdapter = false;
            this.ProductLocked = false;
            this.ProductUpdated = false;
            this.KeyOffDetected = false;
            this.AdapterIncompatibleFirmware = false;
            this.IncompatibleProtocol = false;
        }
        /// <summary>
        /// All flags are positional bools, so argument order must match exactly. Here locked and
        /// updated map to ProductLocked and ProductUpdated.
        /// </summary>
        public ProductStatusChangedEventArgs(string productId, bool? productConnecting, bool productConnected, bool isTheSelectedProduct, bool adapterConnected, bool isTheSelectedAdapter, bool locked, bool updated, bool keyOffDetected, bool adapterIncompatibleFirmware, bool incompatibleProtocol) {
            ProductId = productId;
            ProductConnecting = productConnecting;
            ProductConnected = productConnected;
            IsTheSelectedProduct = isTheSelectedProduct;
            AdapterConnected = adapterConnected;
            IsTheSelectedAdapter = isTheSelectedAdapter;
            ProductLocked = locked;
            ProductUpdated = updated;
            KeyOffDetected = keyOffDetected;
            AdapterIncompatibleFirmware = adapterIncompatibleFirmware;
            IncompatibleProtocol = incompatibleProtocol;
        }

        public string ProductId {
            get; private set;
        }

        /// <summary>
        /// Nullable so that "not reported" stays distinct from false. ToString omits it when null.
        /// </summary>
        public bool? ProductConnecting {
            get; private set;
        }

        public bool ProductConnected {
            get; private set;
        }

        public bool IsTheSelectedProduct {
            get; private set;
        }

        public bool AdapterConnected
        {
            get; private set;
        }

        public bool IsTheSelectedAdapter
        {
            get; private set;
        }

        public bool ProductLocked
        {
            get; private set;
        }                               

        public bool ProductUpdated
        {
            get; private set;
        }

        public bool KeyOffDetected
        {
            get; private set;
        }

        public bool AdapterIncompatibleFirmware
        {
            get; private set;
        }

        public bool IncompatibleProtocol
        {
            get; private set;
        }

        public override string ToString()
        {
            string returnString = "";
            // If anything throws, the catch lets the method return whatever text was built so far
            // instead of failing.
            try
            {
                // The field order here differs from the constructor's parameter order.
                returnString += "ProductId=" + ProductId;
                returnString += ", IsTheSelectedProduct=" + IsTheSelectedProduct.ToString();
                returnString += ", ProductConnected=" + ProductConnected.ToString();
                returnString += ", ProductLocked=" + ProductLocked.ToString();
                returnString += ", ProductUpdated=" + ProductUpdated.ToString();
                returnString += ", IsTheSelectedAdapter=" + IsTheSelectedAdapter.ToString();
                returnString += ", AdapterConnected=" + AdapterConnected.ToString();
                returnString += ", KeyOffDetected=" + KeyOffDetected.ToString();
                returnString += ", AdapterIncompatibleFirmware=" + AdapterIncompatibleFirmware.ToString();
                returnString += ", IncompatibleProtocol=" + IncompatibleProtocol.ToString();
                if (this.ProductConnecting != null)
                {
                    returnString += ", ProductConnecting=" + ProductConnecting.ToString();
                }
            }
            catch
            { 
            }
            return returnString;
        }

        /// <summary>
        /// True only when the adapter is connected and selected, the product is not connected, and
        /// none of the locked, updated, key-off, firmware or protocol flags are set.
        /// ProductConnecting and IsTheSelectedProduct are not consulted. For example, setting
        /// KeyOffDetected alone turns a true result false.
        /// </summary>
        public bool IsArchitectureReqStarted
        {
            get
            {
                return !ProductConnected && AdapterConnected && IsTheSelectedAdapter && !ProductLocked && !ProductUpdated
                    && !KeyOffDetected && !AdapterIncompatibleFirmware && !IncompatibleProtocol;
            }
        }
    }
}
