/*
 * Pairs one template sub-value with its caption; the owning complex value's Clone builds fresh
 * pairs around cloned values.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal class ComplexTemplateParameterValueItem : IComplexTemplateParameterValueItem
    {
        public string Caption { get; set; }

        public ITemplateParameterValue Value { get; private set; }

        public ComplexTemplateParameterValueItem(ITemplateParameterValue value, string caption)
        {
            this.Value = value;
            this.Caption = caption;
        }
    }
}
