namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using System;
    using Service = global::SeldeVan.Waf.ProductService.Services;
    using ProductProfile = global::SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
    

    /// <summary>
    /// Software component.
    /// </summary>
    public class SoftwareComponent : IEquatable<SoftwareComponent>
    {
        public SoftwareComponent(Service.SoftwareComponent component)
        {
            Module = component.Module != null ? component.Module.ToUpper() : null;
            PartNumber = component.PartNumber;
            Revision = component.Revision;
            Caption = component.Caption;
            Description = component.Description ?? string.Empty;

            IsPublic = string.Compare(component.Module, "SBL", true) != 0 && string.Compare(component.Module, "Downloader", true) != 0;
            IsSubAssembly = string.Compare(component.Module, "subSW", true) == 0;
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; private set; }

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>The module.</value>
        public string Module { get; private set; }

        /// <summary>
        /// Gets the part number.
        /// </summary>
        /// <value>The part number.</value>
        public string PartNumber { get; private set; }

        /// <summary>
        /// Gets the serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber { get; private set; }

        /// <summary>
        /// Gets the revision.
        /// </summary>
        /// <value>The revision.</value>
        public string Revision { get; private set; }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption { get; private set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is public.
        /// </summary>
        /// <value><c>true</c> if this instance is public; otherwise, <c>false</c>.</value>
        public bool IsPublic { get; set; }

        /// <summary>
        /// Indicates that the referenced <see cref="Component"/> object is a Sub Assembly object
        /// </summary>
        public bool IsSubAssembly { get; private set; }

        /// <summary>
        /// Returns <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("{0} {1}", this.Module ?? string.Empty, this.Caption).Trim();
        }

        /// <summary>
        /// Verify that the referenced <see cref="Component"/> object has the same ComponentId
        /// </summary>
        /// <param name="component">Component to be compared.</param>
        /// <returns></returns>
        public bool HasSameComponentId(SoftwareComponent component)
        {
            return string.Compare(this.PartNumber, component.PartNumber, true) == 0;
        }

        /// <summary>
        /// Verify that the referenced <see cref="Component"/> object is the same as the compared one
        /// </summary>
        /// <param name="component">Component to be compared.</param>
        /// <returns></returns>
        public bool Equals(SoftwareComponent component)
        {
            return component != null && component.PartNumber == this.PartNumber && component.Module == this.Module;
        }
    }
}
