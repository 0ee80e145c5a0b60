/*
 * Holds one calibration step: an OvtId, a title, and the measured, minimum and maximum values as
 * value records. Each value is exposed as text through the inherited GetValueRecordString, which
 * receives this item's DefinedNumberOfDecimals.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    using SeldeVan.Waf.Common.ValueRecord;
    
    internal class CalibrationOperationStepInformation : OperationStepInformation, IParameterMetadata
    {
        public string OvtId { get; set; }

        public string Title { get; set; }

        public ValueRecord MeasuredValueRecord { get; set; }

        /// <summary>
        /// Min Record
        /// </summary>
        public ValueRecord MinValueRecord { get; set; }

        /// <summary>
        /// Max Record
        /// </summary>
        public ValueRecord MaxValueRecord { get; set; }
        
        /// <summary>
        /// The text is recomputed on every read, so a changed record or decimal count shows up at
        /// once.
        /// </summary>
        public string MeasuredValue
        {
            get 
            {
                return GetValueRecordString(MeasuredValueRecord, this.DefinedNumberOfDecimals);
            }            
        }

        public string MinValue 
        {
            get 
            {
                return GetValueRecordString(MinValueRecord, this.DefinedNumberOfDecimals);
            }
        }

        public string MaxValue 
        {
            get 
            {
                return GetValueRecordString(MaxValueRecord, this.DefinedNumberOfDecimals);
            }
        }

        /// <summary>
        /// This IParameterMetadata decimal count is shared by all three text properties. A null is
        /// passed to the formatter unchanged.
        /// </summary>
        public int? DefinedNumberOfDecimals { get; set; }
    }
}
