using System;
using System.Linq.Expressions;
using System.Net;
using System.Text.RegularExpressions;
using SeldeVan.Waf.Settings.AdapterSettings.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    /// <summary>
    ///     Represents the access point wlan settings for a VCADS system connection.
    /// </summary>
    internal class AccessPointWlanSettings : WlanSettings, IAccessPointWlanSettings
    {
        private IPAddress gateway;
        private AccessPointSecurityMode securityMode;
        private string wepKey;
        private string preSharedKey;
        private string username;
        private string password;
        private ICertificate certificate;

        /// <summary>
        ///     Gets the SSID error rank.
        /// </summary>
        /// <value>
        ///     The SSID error rank.
        /// </value>
        protected override uint SsidErrorRank
        {
            get { return 93; }
        }

        /// <summary>
        ///     Gets or sets the gateway.
        /// </summary>
        public IPAddress Gateway
        {
            get
            {
                return gateway;
            }

            set
            {
                if (gateway != value)
                {
                    gateway = value;
                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the security mode.
        /// </summary>
        public AccessPointSecurityMode SecurityMode
        {
            get
            {
                return securityMode;
            }

            set
            {
                if (securityMode != value)
                {
                    securityMode = value;
                    RaisePropertyChanged(() => SecurityMode);

                    Notify();

                    RaisePropertyChanged(() => WepKey);
                    RaisePropertyChanged(() => PreSharedKey);
                    RaisePropertyChanged(() => Username);
                    RaisePropertyChanged(() => Ssid);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the wep key for the security mode (wep_encrypt and wpa2_mixed).
        /// </summary>
        public string WepKey
        {
            get
            {
                return wepKey;
            }

            set
            {
                if (wepKey != value)
                {
                    wepKey = value;

                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the presharedkey for the security mode WPA2-PSK
        /// </summary>
        public string PreSharedKey
        {
            get
            {
                return preSharedKey;
            }

            set
            {
                if (preSharedKey != value)
                {
                    preSharedKey = value;

                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the username for the radius server
        /// </summary>
        public string Username
        {
            get
            {
                return username;
            }

            set
            {
                if (username != value)
                {
                    username = value;

                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the password..
        /// </summary>
        /// <value>
        ///     The password.
        /// </value>
        public string Password
        {
            get
            {
                return password;
            }

            set
            {
                if (password != value)
                {
                    password = value;
                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the certificate for the radius server
        /// </summary>
        public ICertificate Certificate
        {
            get
            {
                return certificate;
            }

            set
            {
                if (certificate != value)
                {
                    certificate = value;

                    // Monitor change to specified configuration
                    if (certificate != null)
                        certificate.Attach(this);

                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is valid.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                switch (SecurityMode)
                {
                    case AccessPointSecurityMode.Radius:
                        return base.IsValid && Certificate != null && Certificate.IsValid;
                    case AccessPointSecurityMode.Unknown:
                    case AccessPointSecurityMode.Wep:
                    case AccessPointSecurityMode.Wpa:
                        return Errors.Count == 0;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        ///     Determines whether [is configuration match] [the specified other].
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///     A value indicating whether the configuration match.
        /// </returns>
        public bool IsConfigurationMatch(IAccessPointWlanSettings other)
        {
            return other.IpNumber.Equals(IpNumber) && other.Netmask.Equals(Netmask) && other.Ssid.Equals(Ssid) &&
                   Equals(other.Certificate, Certificate) && other.Gateway.Equals(Gateway) &&
                   string.Equals(other.PreSharedKey, PreSharedKey) && other.SecurityMode.Equals(SecurityMode) &&
                   string.Equals(other.Username, Username) && string.Equals(other.WepKey, WepKey);
        }

        /// <summary>
        ///     Check if the wep key is valid.
        /// </summary>
        /// <param name="key">The wep key.</param>
        /// <returns>A value indicating whether the wep key is valid.</returns>
        /// <remarks>
        ///     Length must be 26 hexadecimal digits.
        ///     <see cref="http://technet.microsoft.com/en-us/library/bb457167.aspx#ECAA" />
        /// </remarks>
        public bool IsValidWepKey(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            const int wepKeyLen = 0x1a;
            const string regexWepKey = @"[A-Fa-f0-9]{26}";

            return key.Length == wepKeyLen && Regex.IsMatch(key, regexWepKey);
        }

        /// <summary>
        ///     WPA pre-shared key consists of an ASCII passphrase of 8 to 63 characters.
        /// </summary>
        /// <param name="key">the passphrase</param>
        /// <returns>A value indicating whether the passphrase is valid.</returns>
        public bool IsValidWpaKey(string key)
        {
            if (key == null)
            {
                return false;
            }

            const string regexWpaKey = @"^.{8,63}$";

            return Regex.IsMatch(key, regexWpaKey);
        }

        /// <summary>
        ///     Updates this instance.
        /// </summary>
        public void Update()
        {
            Notify();
        }

        /// <summary>
        ///     Clones this instance.
        /// </summary>
        /// <returns>
        ///     A clone of this instance.
        /// </returns>
        public object Clone()
        {
            var clone = (IAccessPointWlanSettings)MemberwiseClone();

            if (Certificate != null)
                clone.Certificate = (ICertificate)Certificate.Clone();

            return clone;
        }

        /// <summary>
        ///     Gets the validation error for the specified property name
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        ///     A string containing the validation error for the specified property
        /// </returns>
        protected override string GetValidationError(string propertyName)
        {
            if (propertyName == "SecurityMode")
            {
                if (SecurityMode == AccessPointSecurityMode.Unknown)
                {
                    const string propertyValue = null;

                    var errorMessage = UwaAdapter.msgValidationErrorInvalidSecurityMode;

                    // Log the error
                    Errors.Set(new ValidationError(100, propertyName, propertyValue, errorMessage));

                    return errorMessage;
                }

                // The error has been corrected; remove it from the list
                Errors.Remove(propertyName);
            }
            else if (propertyName == "Username")
            {
                if (SecurityMode == AccessPointSecurityMode.Radius && (string.IsNullOrEmpty(Username) || Username.Length >= 32))
                {
                    const string propertyValue = null;

                    var errorMessage = UwaAdapter.msgValidationErrorInvalidRadiusUsername;

                    // Log the error
                    Errors.Set(new ValidationError(101, propertyName, propertyValue, errorMessage));

                    return errorMessage;
                }

                // The error has been corrected; remove it from the list
                Errors.Remove(propertyName);
            }
            else if (propertyName == "WepKey")
            {
                if (SecurityMode == AccessPointSecurityMode.Wep && !IsValidWepKey(WepKey))
                {
                    const string propertyValue = null;

                    var errorMessage = UwaAdapter.msgValidationErrorInvalidWepKey;

                    // Log the error
                    Errors.Set(new ValidationError(106, propertyName, propertyValue, errorMessage));

                    return errorMessage;
                }

                // The error has been corrected; remove it from the list
                Errors.Remove(propertyName);
            }
            else if (propertyName == "PreSharedKey")
            {
                if (SecurityMode == AccessPointSecurityMode.Wpa && !IsValidWpaKey(PreSharedKey))
                {
                    const string propertyValue = null;

                    var errorMessage = UwaAdapter.msgValidationErrorInvalidWpaKey;

                    // Log the error
                    Errors.Set(new ValidationError(107, propertyName, propertyValue, errorMessage));

                    return errorMessage;
                }

                // The error has been corrected; remove it from the list
                Errors.Remove(propertyName);
            }
            else if (propertyName == "Ssid")
            {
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
            }

            return null;
        }
    }
}
