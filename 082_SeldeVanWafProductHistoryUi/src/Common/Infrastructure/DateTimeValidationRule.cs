/*
 * Validates text typed into a date field in a fixed order, and the first failing check returns its
 * own error message. Null input fails, and an empty string passes when the attached ValidDateRange
 * allows it. The text must then parse as a date in the binding's culture, and the parsed date must
 * lie within the optional DateFrom and DateTo limits. With HasToBeExactFormat set, input that does
 * not match the culture's short date pattern is rejected before the lenient parse.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows.Controls;

    /// <summary>
    /// Class allows us to check if input data type is DateTime.
    /// </summary>
    public class DateTimeValidationRule : ValidationRule
    {
        /// <summary>
        /// Gets or sets the strictness of a date input DateTime format - it has to be whole date in exact format or may be incomplete in which case error is presented.
        /// </summary>
        public bool HasToBeExactFormat { get; set; }

        /// <summary>
        /// Gets or sets the valid date range.
        /// </summary>
        public ValidDateRange ValidDateRange { get; set; }

        /// <summary>
        /// The validation method which
        /// check if the value is null,
        /// check if the value is valid DateTime,
        /// and if it is in valid date range if it is provided.
        /// </summary>
        /// <param name="value">
        /// The value to be validated.
        /// </param>
        /// <param name="culture">
        /// The culture format.
        /// </param>
        /// <returns>
        /// The validation result.
        /// </returns>
        public override ValidationResult Validate(object value, CultureInfo culture)
        {
            if (value == null)
            {
                return new ValidationResult(false, "Null parameter");
            }

            // An empty string is accepted only when a ValidDateRange is attached and allows it.
            // Without one, empty text falls through and fails one of the parse checks below.
            if (this.ValidDateRange != null && this.ValidDateRange.AcceptEmptyDate)
            {
                if ((string)value == string.Empty)
                {
                    return new ValidationResult(true, null);
                }
            }

            DateTime cutDateTime;

            // For example, with an en-US culture (short pattern M/d/yyyy), "3/5" fails here as
            // incomplete. Without this flag, the lenient parse below accepts it as March 5 of the
            // current year.
            if (this.HasToBeExactFormat && !DateTime.TryParseExact(value.ToString(), culture.DateTimeFormat.ShortDatePattern, culture, DateTimeStyles.None, out cutDateTime))
            {
                return new ValidationResult(false, "Format not yet complete");
            }

            // The lenient parse runs even after an exact match succeeded, and its result is the
            // date that the range checks use.
            if (!DateTime.TryParse(value.ToString(), culture, DateTimeStyles.None, out cutDateTime))
            {
                return new ValidationResult(false, "Invalid DateTime");
            }

            if (this.ValidDateRange != null)
            {
                if (this.ValidDateRange.DateFrom.HasValue)
                {
                    // Parsed date-only input is at midnight, so it is compared with the full
                    // DateFrom value including its time.
                    if (cutDateTime < this.ValidDateRange.DateFrom.Value)
                    {
                        return new ValidationResult(false, "DateTime lower then DateFrom.");
                    }
                }
            }

            if (this.ValidDateRange != null)
            {
                if (this.ValidDateRange.DateTo.HasValue)
                {
                    if (cutDateTime > this.ValidDateRange.DateTo.Value)
                    {
                        return new ValidationResult(false, "DateTime higher then DateTo.");
                    }
                }
            }

            return new ValidationResult(true, null);
        }
    }
}
