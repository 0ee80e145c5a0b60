/*
 * Wraps a service-layer hardware component as a read-only domain value, upper-casing its module
 * name and deriving whether it is main or sub hardware. Equality compares module, part number and
 * serial number, while HasSameComponentId compares part numbers only.
 */
using SeldeVan.Waf.ProductService.Services;
using System;
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class HardwareComponent : IEquatable<HardwareComponent>
    {
        public HardwareComponent(SeldeVan.Waf.ProductService.Services.HardwareComponent component)
        {
            this.Module = component.Module != null ? component.Module.ToUpper() : null;
            this.PartNumber = component.PartNumber;
            this.SerialNumber = component.SerialNumber;
            this.Revision = component.Revision;
            this.Caption = component.Caption;
            this.Description = component.Description;
            // Compares the raw module name ignoring case: "hw" or "MainHW" mean main hardware,
            // "subhw" sub hardware, and a null module neither.
            this.IsMainHardWare = string.Compare(component.Module, "MainHW", true) == 0 || string.Compare(component.Module, "HW", true) == 0;
            this.IsSubHardWare = string.Compare(component.Module, "SubHW", true) == 0;
        }

        public Guid Id { get; private set; }
        public string Module { get; private set; }
        public string PartNumber { get; private set; }
        public string SerialNumber { get; private set; }
        public string Revision { get; private set; }
        public string Caption { get; private set; }
        public string Description { get; private set; }
        public bool IsMainHardWare { get; private set; }
        public bool IsSubHardWare { get; private set; }
        public bool HasSameComponentId(HardwareComponent component)
        {
            // Case-insensitive and by part number alone, so it can match components that Equals
            // treats as different, e.g. "ab1" and "AB1" with different serial numbers.
            return string.Compare(PartNumber, component.PartNumber, true) == 0;
        }
        public bool Equals(HardwareComponent other)
        {
            if (other == null)
            {
                return false;
            }
            // Ordinal, case-sensitive comparison; Module was already upper-cased by the
            // constructor, PartNumber and SerialNumber were not.
            return Module == other.Module && PartNumber == other.PartNumber && SerialNumber == other.SerialNumber;
        }

        public override bool Equals(object obj)
        {
            HardwareComponent temp = obj as HardwareComponent;
            if (temp == null)
            {
                return false;
            }
            return Equals(temp);
        }
    }
}
