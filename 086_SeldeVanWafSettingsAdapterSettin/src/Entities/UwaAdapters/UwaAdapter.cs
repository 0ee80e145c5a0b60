namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    using System;
    using System.Collections.Generic;

    using SeldeVan.Waf.Settings.AdapterSettings.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
    using SeldeVan.Waf.Settings.AdapterSettings.Patterns.Observer;
    using SeldeVan.Waf.Settings.AdapterSettings.Resources;

    internal abstract class UwaAdapter : Adapter, IUwaAdapter
    {
        private IList<ValidationError> errors;

        public IUwaAdapterInformation UwaInformation { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the currently attribute values are
        /// all valid for this instance according to the business rules.
        /// </summary>
        /// <returns>
        /// A value indicating whether the currently attribute values are
        /// all valid for this instance according to the business rules.
        /// </returns>
        public bool IsValid
        {
            get { return this.UwaInformation.IsValid && this.Errors.Count == 0; }
        }

        /// <summary>
        /// Gets the <see cref="ValidationError" />.
        /// </summary>
        /// <returns>The <see cref="ValidationError" />.</returns>
        public IList<ValidationError> Errors
        {
            get
            {
                if (this.errors == null)
                {
                    this.errors = new List<ValidationError>();
                }

                return this.errors;
            }
        }

        /// <summary>
        /// Error.
        /// </summary>
        /// <returns>No error.</returns>
        public string Error { get; protected set; }

        /// <summary>
        /// Returns the validation error message for the property with the provided name.
        /// </summary>
        /// <returns>A string which represents the validation error message for the property with the provided name.</returns>
        public string this[string propertyName]
        {
            get
            {
                return this.GetValidationError(propertyName);
            }
        }

        public UwaAdapter(IUwaAdapterInformation uwaInformation, string vendorName, string description, int selectedDeviceId, ISupportInformation supportInformation, ConfigurationSource dataSource, bool isConnected, ConnectionMode connectionMode, string adapterName)
            : base(vendorName, description, null, selectedDeviceId, supportInformation, dataSource, isConnected, connectionMode, adapterName)
        {
            this.UwaInformation = uwaInformation;
        }        

        /// <summary>
        /// Determines whether the UWA <see cref="IAdapter" /> configurations match.
        /// </summary>
        public bool IsConfigurationMatch(IUwaAdapter other)
        {
            return UwaInformation.IsConfigurationMatch(other.UwaInformation);
        }

        public void Update()
        {
            this.Notify();
        }

        public override object Clone()
        {
            var other = (UwaAdapter)this.MemberwiseClone();
            other.errors = this.errors == null ? null : new List<ValidationError>(this.errors);
            other.SupportInformation = (ISupportInformation)this.SupportInformation.Clone();
            other.UwaInformation = (IUwaAdapterInformation) this.UwaInformation.Clone();

            return other;
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("UwaAdapter (Name: {0}, SerialNumber: {1})", this.Name, this.UwaInformation.SerialNumber);
        }

        /// <summary>
        /// Returns the validation error message for the property with the provided name.
        /// </summary>
        /// <returns>A string which represents the validation error message for the property with the provided name.</returns>
        private string GetValidationError(string propertyName)
        {
            if (propertyName == "Name")
            {
                if (string.IsNullOrEmpty(this.Name) || this.Name.Length > 8 || this.Name.Contains("#") || this.Name.Contains(" "))
                {
                    var hdr = null as string;
                    var msg = Resources.UwaAdapter.msgValidationErrorInvalidNickname;
                    this.Errors.Set(new ValidationError(1, "Name", hdr, msg));

                    return msg;
                }

                AdapterManager adapterManager = AdapterManager.Instance;           
         
                if (!adapterManager.IsUniqueName(this))
                {
                    var hdr = null as string;
                    var msg = Resources.UwaAdapter.msgValidationErrorNonUniqueNickname;
                    this.Errors.Set(new ValidationError(1, "Name", hdr, msg));

                    return msg;
                }

                this.Errors.Remove("Name");
            }

            return null;           
        }
    }
}
