/*
 * Pairs one sub-value of a complex parameter with its caption; the value is fixed at construction
 * while the caption stays settable.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal class ComplexParameterValueItem : IComplexParameterValueItem
    {
        public string Caption { get; set; }

        public IParameterValue Value { get; private set; }

        public ComplexParameterValueItem(IParameterValue value, string caption)
        {
            this.Value = value;
            this.Caption = caption;
        }
    }
}
