/*
 * Represents a parameter value made of captioned sub-values, each itself an IParameterValue, and
 * keeps the domain IComplexValue it was built from. Operations fan out over Items. Refresh
 * refreshes every sub-value and then announces that Items changed. Clone deep-copies the
 * sub-values but shares the same source. SetValue and SetValueFromTemplate copy sub-values by
 * position from another complex value or from a complex template value. IsInRange is true only
 * when every validatable sub-value reports that it is in range.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    internal class ComplexParameterValue : ParameterValue, IComplexParameterValue, IValidatableParameterValue
    {
        public IEnumerable<IComplexParameterValueItem> Items { get; private set; }

        /// <summary>
        /// Domain object the items were built from; clones share this same reference rather than
        /// copying it.
        /// </summary>
        private IComplexValue source;

        public ComplexParameterValue(IEnumerable<IComplexParameterValueItem> items, IComplexValue source)
        {
            this.Items = items;
            this.source = source;
        }

        public void Refresh()
        {
            Tracer.TraceVerboseEntered();
            foreach (var item in this.Items)
            {
                item.Value.Refresh();
            }

            // Raised after all sub-values have refreshed, so bindings on Items re-read the updated
            // values.
            this.RaisePropertyChanged(() => this.Items);
            Tracer.TraceVerboseLeaving();
        }

        public void RefreshNodeValues()
        {
            Tracer.TraceVerboseEntered();
            this.source.CopyValueFrom(this.source);
            Tracer.TraceVerboseLeaving();
        }

        public object Clone()
        {
            Tracer.TraceVerboseEntered();

            // Each sub-value is cloned on its own and paired again with its caption, so changes to
            // the copy's item values do not reach this instance.
            IList<IComplexParameterValueItem> legendItems = new List<IComplexParameterValueItem>();
            foreach (var item in this.Items)
            {
                legendItems.Add(new ComplexParameterValueItem((IParameterValue)item.Value.Clone(), item.Caption));
            }

            ComplexParameterValue value = new ComplexParameterValue(legendItems, this.source);

            Tracer.TraceVerboseLeaving(value);
            return value;
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            Tracer.TraceVerboseEntered();

            IComplexTemplateParameterValue complexTemplateValue = value as IComplexTemplateParameterValue;
            if (complexTemplateValue == null)
            {
                throw new System.ArgumentException("value cannot be assigned to a IComplexTemplateParameterValue.");
            }

            // Items are paired by position, and Count and ElementAt re-enumerate Items on each
            // pass. The template must hold at least as many items as this value, or ElementAt
            // throws; extra template items are ignored.
            for (int i = 0; i < this.Items.Count(); i++)
            {
                var myItem = this.Items.ElementAt(i);
                var valueItem = complexTemplateValue.Items.ElementAt(i);
                myItem.Value.SetValueFromTemplate(valueItem.Value);
            }

            Tracer.TraceVerboseLeaving();
        }

        public bool IsInRange()
        {
            Tracer.TraceVerboseEntered();
            // Stays false when Items is null. Otherwise sub-values that are not
            // IValidatableParameterValue are skipped and an empty set yields true. For example,
            // one in-range item plus one non-validatable item gives true.
            bool isInRange = default(bool);
            if (this.Items != null)
            {
                // the return value shall be false if at least one item is not in range
                // the actual return value is true if all items are in range
                isInRange = this.Items.Select(i => i.Value).OfType<IValidatableParameterValue>().All(v => v.IsInRange());
            }

            Tracer.TraceVerboseLeaving(isInRange);
            return isInRange;
        }

        public void SetValue(IParameterValue value)
        {
            Tracer.TraceVerboseEntered();
            IComplexParameterValue complexValue = value as IComplexParameterValue;
            if (complexValue == null)
            {
                throw new System.ArgumentException("value cannot be assigned to a IComplexParameterValue.");
            }

            // Uses the same positional copy as SetValueFromTemplate, but from another complex
            // parameter value; a shorter item list in the argument makes ElementAt throw.
            for (int i = 0; i < this.Items.Count(); i++)
            {
                var myItem = this.Items.ElementAt(i);
                var valueItem = complexValue.Items.ElementAt(i);
                myItem.Value.SetValue(valueItem.Value);
            }

            Tracer.TraceVerboseLeaving();
        }

        public override string ToString()
        {
            return UiTexts.strNA;
        }
    }
}
