/*
 * Placeholder for a parameter shown as inconsistent: it ignores refresh and every value
 * assignment, and displays the UiTexts.strInconsistent text.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;

    internal class InconsistentParameterValue : ParameterValue, IUnavailableParameterValue
    {
        public void Refresh()
        {
            // (Do nothing. It is not allowed to connect)
        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy that also keeps the original's MustBeRecreated
            // subscribers.
            return this.MemberwiseClone();
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            // no action here
        }

        public void SetValue(IParameterValue value)
        {
            // no action here
        }

        public override string ToString()
        {
            return UiTexts.strInconsistent;
        }
    }
}
