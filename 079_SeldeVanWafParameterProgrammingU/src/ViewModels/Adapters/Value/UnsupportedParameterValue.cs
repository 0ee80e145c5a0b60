/*
 * Placeholder for values no adapter supports: refresh and both assignment methods do nothing, and
 * Clone returns a shallow copy.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal class UnsupportedParameterValue : ParameterValue, IUnavailableParameterValue
    {
        public object Clone()
        {
            return MemberwiseClone();
        }

        public void Refresh()
        {
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
        }

        public void SetValue(IParameterValue value)
        {
        }
    }
}
