/*
 * Rejects null, empty and non-string values with "Selection is invalid."; any other string passes,
 * including whitespace.
 */
using System.Globalization;
using System.Windows.Controls;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Validators
{
    public class StringHasValueRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var serialNumber = value as string;
            if (string.IsNullOrEmpty(serialNumber))
            {
                return new ValidationResult(false, "Selection is invalid.");
            }

            return new ValidationResult(true, null);
        }
    }
}
