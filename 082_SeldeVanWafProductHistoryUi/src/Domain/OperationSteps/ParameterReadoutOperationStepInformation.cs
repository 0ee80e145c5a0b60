/*
 * Holds one read-out parameter value. Value is the record's ToString, or an empty string when no
 * record is set, with no decimal rounding.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    using SeldeVan.Waf.Common.ValueRecord;

    internal class ParameterReadoutOperationStepInformation : OperationStepInformation
    {
        public string ParameterCode { get; set; }

        public string ParameterName { get; set; }

        public ValueRecord ValueRecord { get; set; }

        public string Value
        {
            get
            {
                if (ValueRecord == null)
                {
                    return string.Empty;
                }

                return ValueRecord.ToString();
            }
        }        
    }
}
