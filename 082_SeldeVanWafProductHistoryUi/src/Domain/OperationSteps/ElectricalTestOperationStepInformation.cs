/*
 * Holds one electrical test step: a title, the measured value, the expected minimum and maximum as
 * value records, and the red and black probe points. It does not implement IParameterMetadata. Its
 * values are rendered by the records' own ToString, with no decimal count applied.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    using SeldeVan.Waf.Common.ValueRecord;

    internal class ElectricalTestOperationStepInformation : OperationStepInformation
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

        public string MeasuredValue 
        {
            get 
            {
                // A missing record shows as an empty string instead of being dereferenced. The
                // same guard protects both expected-value properties below.
                if (MeasuredValueRecord == null)
                {
                    return string.Empty;
                }

                return MeasuredValueRecord.ToString();
            }
        }

        public string ExpectedValueMin 
        {
            get 
            {
                if (ExpectedValueMinRecord == null)
                {
                    return string.Empty;
                }

                return ExpectedValueMinRecord.ToString();
            }
        }

        public string ExpectedValueMax 
        {
            get 
            {
                if (ExpectedValueMaxRecord == null)
                {
                    return string.Empty;
                }

                return ExpectedValueMaxRecord.ToString();
            }
        }        

        /// <summary>
        /// The probe point names are free text returned exactly as they were set.
        /// </summary>
        public string ProbePointRed { get; set; }

        public string ProbePointBlack { get; set; }
    }
}
