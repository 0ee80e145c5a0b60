/*
 * Immutable caption and value pair offered as one choice of a parameter. ToString puts the value
 * first and the caption in quotes, so value 1 with caption Low gives 1 ('Low').
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System;

    internal class ParameterValueOption : IParameterValueOption
    {
        public string Caption { get; private set; }

        public object Value { get; private set; }

        public ParameterValueOption(string caption, object value)
        {
            this.Caption = caption;
            this.Value = value;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return String.Format("{0} ('{1}')", this.Value, this.Caption);
        }
    }
}
