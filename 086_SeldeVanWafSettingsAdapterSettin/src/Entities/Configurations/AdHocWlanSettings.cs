using System;
using System.Linq.Expressions;
using SeldeVan.Waf.Settings.AdapterSettings.Common;
using System.Net;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    /// <summary>
    ///     Represents the adhoc/direct wlan settings for a VCADS system connection.
    /// </summary>
    internal class AdHocWlanSettings : WlanSettings, IAdHocWlanSettings
    {
        private uint channel;
        private IPAddress clientIpNumber;

        /// <summary>
        ///     Gets the SSID error rank.
        /// </summary>
        /// <value>
        ///     The SSID error rank.
        /// </value>
        protected override uint SsidErrorRank
        {
            get { return 201; }
        }

        /// <summary>
        ///     Gets or sets the channel.
        /// </summary>
        public uint Channel
        {
            get
            {
                return channel;
            }

            set
            {
                if (channel != value)
                {
                    channel = value;
                    Notify();
                }
            }
        }

        /// <summary>
        ///     Gets or sets the client ip number
        /// </summary>
        public IPAddress ClientIpNumber
        {
            get
            {
                return clientIpNumber;
            }

            set
            {
                if (clientIpNumber != value)
                {
                    clientIpNumber = value;
                    Notify();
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
        public bool IsConfigurationMatch(IAdHocWlanSettings other)
        {
            return IpNumber.Equals(other.IpNumber) && Netmask.Equals(other.Netmask) && Ssid.Equals(other.Ssid) &&
                   Channel.Equals(other.Channel);
        }

        /// <summary>
        ///     Clones this instance.
        /// </summary>
        /// <returns>
        ///     A clone of this instance.
        /// </returns>
        public object Clone()
        {
            return (IAdHocWlanSettings)MemberwiseClone();
        }
    }
}
