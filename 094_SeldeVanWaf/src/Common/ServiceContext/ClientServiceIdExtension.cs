/*
 * Holds a service id as an extension that can be attached to a WCF context channel, so the id
 * travels with the channel rather than with each message. Attach and Detach are empty: the
 * extension keeps no reference to its owner channel and does nothing when it is added or removed.
 */
using System.ServiceModel;
using System.Reflection;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// Client service identity extension
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class ClientServiceIdExtension : IExtension<IContextChannel>
    {
        /// <summary>
        /// Service id
        /// </summary>
        private string serviceId;

        /// <summary>
        /// Gets the service Id
        /// </summary>
        public string ServiceId
        {
            get
            {
                return this.serviceId;
            }
        }

        /// <summary>
        /// Initialize a new instance of <see cref="ClientServiceIdExtension"/> class
        /// </summary>
        /// <param name="serviceId">Service identity</param>
        public ClientServiceIdExtension(string serviceId)
        {
            // Stored as given with no check, so a null or empty id is kept; it can't be changed
            // afterwards.
            this.serviceId = serviceId;
        }

        /// <summary>
        /// Attach method
        /// </summary>
        /// <param name="owner">Reply channel</param>
        [Obfuscation(Exclude = true)]
        public void Attach(IContextChannel owner)
        {
        }

        /// <summary>
        /// Detach method
        /// </summary>
        /// <param name="owner">Reply channel</param>
        [Obfuscation(Exclude = true)]
        public void Detach(IContextChannel owner)
        {
        }
    }
}
