/*
 * Holds one adapter's setup, most of it fixed by a protected constructor that derived classes
 * call. Only Name, IsSelected and IsConnected change afterwards, and only changes to Name or
 * IsSelected call Notify on the Subject base. Equality and hashing use the name, vendor,
 * description, device id and data source. Port, connection state, connection mode, selection,
 * support information and channel count play no part in them.
 */
using System;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    /// <summary>
    /// Base class for all adapters.
    /// </summary>
    internal abstract class Adapter : Subject, IAdapter, ICloneable, IConnectable
    {
        private string name;

        /// <summary>
        /// Gets or sets the name of the <see cref="Adapter"/>.
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                // Strings compare by value here, so assigning an equal string, or null when the
                // name is already null, raises nothing.
                if (name == value)
                {
                    return;
                }
                name = value;
                // The property-changed event comes first and Notify follows it, so both kinds of
                // listener see the new name.
                RaisePropertyChanged(() => Name);
                Notify();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Adapter"/> is connected with the current vehicle.
        /// </summary>
        /// <remarks>
        /// Is a state of an adapter. This is important to for recognizing if a vehicle is connected.
        /// </remarks>
        public bool IsConnected { get; set; }

        /// <summary>
        /// Gets the connection mode.
        /// </summary>
        public ConnectionMode ConnectionMode { get; private set; }

        /// <summary>
        /// Gets the name of the vendor (for example "Macrosuite").
        /// </summary>
        public string VendorName { get; private set; }

        /// <summary>
        /// Gets the description of the <see cref="Adapter"/>.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets the port number.
        /// </summary>
        public string PortNumber { get; private set; }

        /// <summary>
        /// Gets the selected device Id.
        /// </summary>
        public int SelectedDeviceId { get; private set; }

        /// <summary>
        /// Gets the support information about the <see cref="Adapter"/>.
        /// </summary>
        public Configurations.ISupportInformation SupportInformation { get; protected set; }
        /// <summary>
        /// Gets the maximum can channels.
        /// </summary>
        public int MultiCanChannels { get; private set; }

        private bool isSelected;

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Adapter"/> is the desired one.
        /// </summary>
        /// <remarks>
        /// It is not possible to have more than one selected <see cref="Adapter"/> at the same time.
        /// </remarks>
        public bool IsSelected 
        {
            get => isSelected;
            set
            {
                // Unlike Name, a change here only calls Notify and raises no property-changed
                // event. This class does not clear the selection on other adapters.
                if (isSelected != value)
                {
                    isSelected = value;
                    Notify();
                }
            }
        }

        /// <summary>
        /// Gets the source of this configuration.
        /// </summary>
        public ConfigurationSource DataSource { get; private set; }

        protected Adapter(
            string vendorName,
            string description,
            string portNumber,
            int selectedDeviceId,
            Configurations.ISupportInformation supportInformation,
            ConfigurationSource dataSource,
            bool isConnected,
            ConnectionMode connectionMode,
            string adapterName)
        {
            VendorName = vendorName;
            Description = description;
            // An empty port becomes null, so PortNumber is either null or non-empty. For example,
            // "" is stored as null.
            PortNumber = string.IsNullOrEmpty(portNumber) ? null : portNumber;
            SelectedDeviceId = selectedDeviceId;
            SupportInformation = supportInformation;
            IsConnected = isConnected;
            DataSource = dataSource;
            ConnectionMode = connectionMode;
            // Name goes through its setter last, after every other value is set. A non-null
            // adapterName therefore calls RaisePropertyChanged and Notify once while the object is
            // built.
            Name = adapterName;
        }

        /// <summary>
        /// Takes the same values as the full constructor, but the adapter starts not connected and
        /// with ConnectionMode.None.
        /// </summary>
        protected Adapter(
            string vendorName,
            string description,
            string portNumber,
            int selectedDeviceId,
            Configurations.ISupportInformation supportInformation,
            ConfigurationSource dataSource,
            string adapterName)
            : this(
                   vendorName,
                   description,
                   portNumber,
                   selectedDeviceId,
                   supportInformation,
                   dataSource,
                   false,
                   ConnectionMode.None,
                   adapterName)
        {
        }

        /// <summary>
        /// The copy is shallow, so it shares the same SupportInformation instance with the
        /// original.
        /// </summary>
        public virtual object Clone()
        {
            // Only reference types must be cloned deeply.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            // Expects SupportInformation to be set, because its DriverName is read.
            return string.Format("Adapter (DriverName: {0}, DeviceId: {1})",
                SupportInformation.DriverName, SelectedDeviceId);
        }

        protected bool Equals(Adapter other)
        {
            // Expects other to be non-null. Equals(object) only calls this after its null and type
            // checks.
            return string.Equals(name, other.name) && string.Equals(VendorName, other.VendorName) && string.Equals(Description, other.Description) && SelectedDeviceId == other.SelectedDeviceId && DataSource == other.DataSource;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact runtime type, so two different derived adapters with identical
            // values are never equal.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Adapter)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Mixes the same five fields as Equals, so equal adapters get equal hashes.
                // Because Name can change, an adapter's hash changes if it is renamed while stored
                // in a hash-based collection.
                var hashCode = Name != null ? Name.GetHashCode() : 0;
                // Each step multiplies by 397 and XORs in the next field, and unchecked lets the
                // product wrap on overflow. For example, a null Name gives 0, and 0 * 397 XOR h
                // leaves the vendor's hash h.
                hashCode = (hashCode * 397) ^ (VendorName != null ? VendorName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Description != null ? Description.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ SelectedDeviceId;
                hashCode = (hashCode * 397) ^ (int)DataSource;
                return hashCode;
            }
        }
    }
}
