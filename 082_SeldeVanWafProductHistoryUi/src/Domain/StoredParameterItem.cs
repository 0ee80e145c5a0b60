/*
 * A stored parameter item that formats its value and unit for display. A scalar value is rounded
 * when a decimal count is defined. Any other record uses its own ToString.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    using System;
    using System.Globalization;

    using SeldeVan.Waf.Common.ValueRecord;

    internal class StoredParameterItem : IParameterMetadata
    {
        public Guid StoredParameterItemId { get; set; }

        public string DoId { get; set; }

        public string Name { get; set; }                

        public ValueRecord ValueRecord { get; set; }

        public string Value 
        {
            get
            {
                var row = this.ValueRecord as ScalarRecord;
                if (row != null && this.DefinedNumberOfDecimals != null)
                {
                    // Rounds half away from zero and formats with the invariant culture, so the
                    // separator is a dot. For example, 1.25 with 1 decimal gives "1.3", and 2.5
                    // with 0 decimals gives "3".
                    return Math.Round((double)row.Value, (int)this.DefinedNumberOfDecimals, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture);
                }

                // Reached for non-scalar records and for scalars with no decimal count.
                // ValueRecord must be set, because it is dereferenced here without a check.
                return this.ValueRecord.ToString();
            }
        }

        public string Unit 
        {
            get 
            {
                var value = this.ValueRecord as ScalarRecord;
                // The unit is empty for non-scalar records, for blank units, and for "none" in any
                // letter case or padding. For example, " None " gives an empty string.
                if (value != null && !string.IsNullOrWhiteSpace(value.Unit) && value.Unit.Trim().ToLower() != "none")
                {
                    return value.Unit;
                }

                return string.Empty; 
            } 
        }

        public int? DefinedNumberOfDecimals { get; set; }

        public ArchitectureTypeEnum ParameterArchitecture { get; set; }
    }
}
