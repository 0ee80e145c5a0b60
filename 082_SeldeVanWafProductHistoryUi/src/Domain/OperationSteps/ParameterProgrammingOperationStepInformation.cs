/*
 * Describes a parameter programming step: the parameter's code and name, its value before and
 * after, and a commercial part number. Both values are rendered through the inherited formatter
 * with DefinedNumberOfDecimals.
 */
using SeldeVan.Waf.Common.ValueRecord;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    internal class ParameterProgrammingOperationStepInformation : OperationStepInformation, IParameterMetadata
    {
        public string ParameterCode { get; set; }

        public string ParameterName { get; set; }

        public ValueRecord ValueRecordBefore { get; set; }

        public ValueRecord ValueRecordAfter { get; set; }

        public string ValueBefore
        {
            get
            {
                return GetValueRecordString(ValueRecordBefore, this.DefinedNumberOfDecimals);
            }
        }

        public string ValueAfter
        {
            get
            {
                return GetValueRecordString(ValueRecordAfter, this.DefinedNumberOfDecimals);
            }
        }

        public string CommercialPartNo { get; set; }

        /// <summary>
        /// A null or empty CommercialPartNo falls back to the localized unknown-status text from
        /// UiTexts instead of a blank. Any other value, even whitespace, is returned unchanged.
        /// </summary>
        public string CommercialPartNoString
        {
            get
            {
                if (!string.IsNullOrEmpty(this.CommercialPartNo))
                    return this.CommercialPartNo;
                else
                    return UiTexts.strOperationStatus_Unknown;
            }
        }

        public int? DefinedNumberOfDecimals { get; set; }
    }
}
