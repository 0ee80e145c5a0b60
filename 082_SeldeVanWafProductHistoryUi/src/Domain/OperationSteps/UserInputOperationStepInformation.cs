/*
 * Holds one user-entered value as a value record. Value renders it through the inherited
 * GetValueRecordString, passing DefinedNumberOfDecimals.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    using SeldeVan.Waf.Common.ValueRecord;
    
    internal class UserInputOperationStepInformation : OperationStepInformation, IParameterMetadata
    {
        public string Title { get; set; }

        public ValueRecord ValueRecord { get; set; }

        public string Value
        {
            get 
            {
                return GetValueRecordString(ValueRecord, this.DefinedNumberOfDecimals);
            }
        }

        public int? DefinedNumberOfDecimals { get; set; }
    }
}
