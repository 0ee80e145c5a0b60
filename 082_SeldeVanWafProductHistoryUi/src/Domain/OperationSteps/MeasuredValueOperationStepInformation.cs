/*
 * Holds a measured value step: a title, the measured value, and the expected minimum and maximum
 * as value records. All three are rendered through the inherited GetValueRecordString, with this
 * item's DefinedNumberOfDecimals passed along.
 */
using SeldeVan.Waf.Common.ValueRecord;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    internal class MeasuredValueOperationStepInformation : OperationStepInformation, IParameterMetadata
    {
        public string Title { get; set; }

        public ValueRecord MeasuredValueRecord { get; set; }

        /// <summary>
        /// Min Record
        /// </summary>
        public ValueRecord ExpectedValueMinRecord { get; set; }

        /// <summary>
        /// Max Record
        /// </summary>
        public ValueRecord ExpectedValueMaxRecord { get; set; }
        
        /// <summary>
        /// Computed on each read, so it reflects the current record and decimal count.
        /// </summary>
        public string MeasuredValue
        {
            get 
            {
                return GetValueRecordString(MeasuredValueRecord, this.DefinedNumberOfDecimals);
            }            
        }

        public string ExpectedValueMin 
        {
            get 
            {
                return GetValueRecordString(ExpectedValueMinRecord, this.DefinedNumberOfDecimals);
            }
        }

        public string ExpectedValueMax 
        {
            get 
            {
                return GetValueRecordString(ExpectedValueMaxRecord, this.DefinedNumberOfDecimals);
            }
        }

        /// <summary>
        /// This decimal count comes from IParameterMetadata and applies to all three value strings.
        /// A null is forwarded to the formatter unchanged.
        /// </summary>
        public int? DefinedNumberOfDecimals { get; set; }
    }
}
