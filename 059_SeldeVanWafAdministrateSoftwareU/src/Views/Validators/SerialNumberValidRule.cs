/*
 * Passes only when the value is a binding expression whose data item is a Node reporting
 * IsSerialNumberValid; the entered text is ignored, so the binding must hand over its expression,
 * as WPF does for the UpdatedValue step.
 */
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Validators
{
    public class SerialNumberValidRule : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var bindingExpression = value as BindingExpression;
            if (bindingExpression == null)
            {
                return new ValidationResult(false, "");
            }

            var node = bindingExpression.DataItem as Node;
            return new ValidationResult(node != null && node.IsSerialNumberValid, "");
        }
    }
}
