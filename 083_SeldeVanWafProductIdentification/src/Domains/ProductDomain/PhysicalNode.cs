/*
 * PhysicalNode builds a domain physical node from a service physical node. It copies the
 * identifier, description, support flag, chassis id and brand, and maps the service architecture
 * enum onto the profile architecture type. It also wraps each hardware, software and data
 * component in its domain class. Node reads ElectricalArchitecture and Brand from the result to
 * decide the vendor status, and uses DefaultCaption and NodeDescription for its own captions.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using System;
    using System.Collections.Generic;
    using SeldeVan.Waf.Ui.Common.Extensions.ProductService;
    using Service = global::SeldeVan.Waf.ProductService.Services;
    using ServiceCommon = global::SeldeVan.Waf.Services.Common;
    using ProductProfile = global::SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
    using Ui = global::SeldeVan.Waf.ProductIdentification.Ui;

    /// <summary>
    /// Physical node implementation.
    /// </summary>
    public class PhysicalNode : IPhysicalNode
    {
        public PhysicalNode(Service.PhysicalNode physicalNode)
        {
            this.NodeName = new NodeName(physicalNode.NodeId);

            // The description is fetched only for a non-empty identifier. Otherwise it stays null,
            // and DefaultCaption shows the unknown-node text.
            if (this.NodeName != null && !this.NodeName.IsEmpty)
            {
                this.Description = physicalNode.GetControlUnitDescription();
            }

            this.IsSoftwareSupported = physicalNode.IsSoftwareSupported;

            if (physicalNode.NodeDescription != null)
            {
                // Only the description's Type is kept. A null description leaves NodeDescription
                // null, which Node.DefaultShortName can then return as is.
                this.NodeDescription = physicalNode.NodeDescription.Type;
            }

            if (physicalNode.ChassisId != null)
            {
                this.ChassisId = new ChassisId(physicalNode.ChassisId);
            }

            // The lists are created before the loops below, which add to them. They stay empty
            // when the service collections have no items.
            this.HardwareComponents = new List<HardwareComponent>();
            this.SoftwareComponents = new List<SoftwareComponent>();
            this.DataComponents = new List<DataComponent>();

            // Any service architecture other than these four leaves ElectricalArchitecture null.
            // Node.GetVendorNodeStatus then returns false.
            if (physicalNode.ElectricalArchitecture == ServiceCommon.ArchitectureType.Tea2Plus)
            {
                this.ElectricalArchitecture = new Domains.ProductProfileDomain.ElectricalArchitecture(Domains.ProductProfileDomain.ElectricalArchitecture.Type.Tea2Plus);
            }
            else if (physicalNode.ElectricalArchitecture == ServiceCommon.ArchitectureType.Tea2)
            {
                this.ElectricalArchitecture = new Domains.ProductProfileDomain.ElectricalArchitecture(Domains.ProductProfileDomain.ElectricalArchitecture.Type.Tea2);
            }
            else if (physicalNode.ElectricalArchitecture == ServiceCommon.ArchitectureType.Tea)
            {
                this.ElectricalArchitecture = new Domains.ProductProfileDomain.ElectricalArchitecture(Domains.ProductProfileDomain.ElectricalArchitecture.Type.Tea);
            }
            else if (physicalNode.ElectricalArchitecture == ServiceCommon.ArchitectureType.Old)
            {
                this.ElectricalArchitecture = new Domains.ProductProfileDomain.ElectricalArchitecture(Domains.ProductProfileDomain.ElectricalArchitecture.Type.Old);
            }


            // Each service component collection must be non-null, or the foreach throws
            // NullReferenceException. The domain lists keep the service order.
            foreach (Service.HardwareComponent component in physicalNode.HardwareComponents)
            {
                HardwareComponents.Add(new HardwareComponent(component));
            }

            foreach (Service.SoftwareComponent component in physicalNode.SoftwareComponents)
            {

                SoftwareComponents.Add(new SoftwareComponent(component));
            }

            foreach (Service.DataComponent component in physicalNode.DataComponents)
            {
                DataComponents.Add(new DataComponent(component));
            }

            this.Brand = physicalNode.Brand;

        }

        public string NodeDescription { get; private set; }

        public INodeName NodeName { get; private set; }

        public ChassisId ChassisId { get; private set; }

        public List<HardwareComponent> HardwareComponents { get; set; }

        public List<SoftwareComponent> SoftwareComponents { get; set; }

        public List<DataComponent> DataComponents { get; set; }

        public bool IsSoftwareSupported { get; set; }

        public Domains.ProductProfileDomain.ElectricalArchitecture ElectricalArchitecture { get; private set; }

        public string Brand { get; private set; }

        public string DefaultCaption
        {
            get
            {
                // A null or empty description falls back to the localized unknown-node text.
                // Node.DefaultCaption tries this caption after the central one.
                return string.IsNullOrEmpty(this.Description) ? Ui.Common.Resources.UiTexts.strUnknownNodeName : this.Description;
            }
        }

        private string Description { get; set; }

        /// <summary>
        /// To the string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ToString gives the same verbose identifier that Node falls back to when neither part
            // supplies a caption.
            return this.NodeName.VerboseIdentifier;
        }
    }
}
