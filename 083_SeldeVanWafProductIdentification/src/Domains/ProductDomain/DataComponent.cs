/*
 * Copies a service-layer data component into an immutable UI object, upper-casing the module and
 * turning a null description into empty text. It defines two kinds of sameness: HasSameComponentId
 * matches part numbers ignoring case, while Equals needs the exact part number and module.
 */
using System;
using SeldeVan.Waf.ProductService.Services;
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain {
    public class DataComponent : IEquatable<DataComponent> {
        public DataComponent(SeldeVan.Waf.ProductService.Services.DataComponent component) {
            Module = component.Module != null ? component.Module.ToUpper() : null;
            PartNumber = component.PartNumber;
            Revision = component.Revision;
            Caption = component.Caption;
            Description = component.Description ?? string.Empty;
        }

        public override string ToString() {
            // A null module with caption "Pump" formats as " Pump" and trims to "Pump".
            return string.Format("{0} {1}", Module ?? string.Empty, Caption).Trim();
        }

        public Guid Id { get; private set; }
        public string Module { get; private set; }
        public string PartNumber { get; private set; }
        public string Revision { get; private set; }
        public string Caption { get; private set; }
        public string Description { get; private set; }

        /// <summary>
        /// A null component throws inside the try and returns false.
        /// </summary>
        public bool HasSameComponentId(DataComponent component) {
            try {
                return string.Compare(PartNumber, component.PartNumber, true) == 0;
            } catch {
                return false;
            }
        }

        public bool Equals(DataComponent component) {
            return component != null && component.PartNumber == PartNumber && component.Module == Module;
        }
    }
}
