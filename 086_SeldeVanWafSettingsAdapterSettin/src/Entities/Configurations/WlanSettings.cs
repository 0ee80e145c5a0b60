using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net;
using SeldeVan.Waf.Settings.AdapterSettings.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    /// <summary>
    ///     Represents the wlan settings for a VCADS connection.
    /// </summary>
    internal abstract class WlanSettings : Subject, IWlanSettings
    {
        private IPAddress ipNumber;
        private IPAddress netmask;
        private string ssid;
        private IList<ValidationError> errors;
        
        /// <summary>
        ///     Gets the SSID error rank.
        /// </summary>
        /// <value>
        ///     The SSID error rank.
        /// </value>
        protected abstract uint SsidErrorRank { get; }


        /// <summary>
        ///     Gets or sets the ip number.
        /// </summary>
        public IPAddress IpNumber
        {
            get
            {
                return ipNumber;
            }

            set
            {
                if (ipNumber != value)
                {
                    ipNumber = value;
                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the netmask.
        /// </summary>
        public IPAddress Netmask
        {
            get
            {
                return netmask;
            }

            set
            {
                if (netmask != value)
                {
                    netmask = value;
                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the ssid.
        /// </summary>
        public string Ssid
        {
            get
            {
                return ssid;
            }

            set
            {
                if (ssid != value)
                {
                    ssid = value;
                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is valid.
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                return Errors.Count == 0;
            }
        }

        /// <summary>
        ///     Gets the list of errors for the wlan settings
        /// </summary>
        public IList<ValidationError> Errors
        {
            get
            {
                if (errors == null)
                    errors = new List<ValidationError>();

                return errors;
            }
        }

        /// <summary>
        ///     For use by WPF, contains a string describing the current error
        /// </summary>
        public string Error { get; protected set; }

        /// <summary>
        ///     Gets the error message for the property with the given name
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        ///     A string containing the error message for the given property.
        /// </returns>
        public string this[string propertyName]
        {
            get
            {
                return GetValidationError(propertyName);
            }
        }


        /// <summary>
        ///     Gets the validation error for the specified property name
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        ///     A string containing the validation error for the specified property
        /// </returns>
        protected virtual string GetValidationError(string propertyName)
        {
            switch (propertyName)
            {
                case "Ssid":
                    if (string.IsNullOrEmpty(Ssid))
                    {
                        const string propertyValue = null;

                        var errorMessage = UwaAdapter.msgValidationErrorEmptySsid;

                        // Log the error
                        Errors.Set(new ValidationError(SsidErrorRank, propertyName, propertyValue, errorMessage));

                        return errorMessage;
                    }

                    // The error has been corrected; remove it from the list
                    Errors.Remove(propertyName);
                    break;
            }

            return null;
        }
    }
}
