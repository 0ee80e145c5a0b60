/*
 * A single freeze-frame parameter value whose display text can be rounded to a defined number of
 * decimals.
 */
using System.Globalization;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class FreezeFrameValue : IParameterMetadata
    {
        public string ParameterCode { get; set; }
        public string ParameterName { get; set; }
        public string Unit { get; set; }
        public int? Time { get; set; }
        public string Value { get; set; }
        public string DisplayValue
        {
            get
            {
                double parsedValue;
                // The raw Value is shown unchanged when it does not parse as a number under the
                // current culture, or when no decimal count is set.
                if (!double.TryParse(Value, out parsedValue) || !DefinedNumberOfDecimals.HasValue)
                {
                    return Value;
                }
                                
                // Midpoints round away from zero and the output uses the invariant culture. For
                // example, "2.5" with 0 decimals becomes "3" under a culture with a dot separator.
                // The decimal count must be 0 to 15, or Math.Round throws.
                var rounded = System.Math.Round(parsedValue, DefinedNumberOfDecimals.Value, System.MidpointRounding.AwayFromZero);
                return rounded.ToString(CultureInfo.InvariantCulture);
            }
        }

        public int? DefinedNumberOfDecimals { get; set; }
    }
}
