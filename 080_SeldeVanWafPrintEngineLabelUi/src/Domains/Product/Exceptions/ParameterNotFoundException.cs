/*
 * Raised when the product service returns no parameters; the message is the localized resource
 * text formatted with the parameter id.
 */
using SeldeVan.Waf.PrintEngineLabel.Ui.Common.Resources;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product.Exceptions
{
    public class ParameterNotFoundException : WafException
    {
        public ParameterNotFoundException(string parameterId)
            : base(string.Format(UiTexts.msgParameterNotFoundException, parameterId))
        {
        }
    }
}
