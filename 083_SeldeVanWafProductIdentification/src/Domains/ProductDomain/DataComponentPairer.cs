
/*
 * Three pairers plug data, software and hardware components into the shared ComponentPairer base.
 * Each one tells the base where to read a component's part number, module and caption. All pairing
 * work happens in the base class; these classes only supply the field access.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    internal class DataComponentPairer : ComponentPairer<DataComponent>
    {
        protected override string PartNumber(DataComponent component)
        {
            return component.PartNumber;
        }

        protected override string Module(DataComponent component)
        {
            return component.Module;
        }

        /// <summary>
        /// Data and software components supply their caption through ToString. The hardware pairer
        /// below reads its Caption property directly instead.
        /// </summary>
        protected override string Caption(DataComponent component)
        {
            return component.ToString();
        }
    }

    internal class SoftwareComponentPairer : ComponentPairer<SoftwareComponent>
    {
        protected override string PartNumber(SoftwareComponent component)
        {
            return component.PartNumber;
        }

        protected override string Module(SoftwareComponent component)
        {
            return component.Module;
        }

        protected override string Caption(SoftwareComponent component)
        {
            return component.ToString();
        }
    }

    internal class HardwareComponentPairer : ComponentPairer<HardwareComponent>
    {
        protected override string PartNumber(HardwareComponent component)
        {
            return component.PartNumber;
        }

        protected override string Module(HardwareComponent component)
        {
            return component.Module;
        }

        /// <summary>
        /// Here the caption is a stored property rather than a ToString result.
        /// </summary>
        protected override string Caption(HardwareComponent component)
        {
            return component.Caption;
        }
    }
}
