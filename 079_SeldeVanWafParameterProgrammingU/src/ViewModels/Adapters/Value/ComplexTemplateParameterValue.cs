/*
 * Template-side counterpart of a complex parameter value that holds captioned template sub-values.
 * Refresh, Clone and SetValue are forwarded to each item, with SetValue matching items by
 * position. Values flow in only through SetValue, because SetValueFromTemplate does nothing.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;

    internal class ComplexTemplateParameterValue : ParameterValue, IComplexTemplateParameterValue
    {
        public bool IsValid
        {
            get
            {
                // Starts true and ANDs in every item's IsValid without short-circuiting, so all
                // items are queried; an empty item list counts as valid.
                bool ret = true;
                foreach (var item in this.Items)
                {
                    ret &= item.Value.IsValid;
                }

                return ret;
            }
        }

        public IEnumerable<IComplexTemplateParameterValueItem> Items { get; private set; }

        public ComplexTemplateParameterValue(IEnumerable<IComplexTemplateParameterValueItem> items)
        {
            this.Items = items;
        }

        public void Refresh()
        {
            foreach (var item in this.Items)
            {
                item.Value.Refresh();
            }
        }

        public object Clone()
        {
            IList<IComplexTemplateParameterValueItem> legendItems = new List<IComplexTemplateParameterValueItem>();
            foreach (var item in this.Items)
            {
                // Makes a deep copy: each template sub-value is cloned and wrapped again with its
                // caption into a new list.
                legendItems.Add(new ComplexTemplateParameterValueItem((ITemplateParameterValue)item.Value.Clone(), item.Caption));
            }

            return new ComplexTemplateParameterValue(legendItems);
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            // AVOID TO PROPAGATE PROGRAMMING VALUES TO TEMPLATE VALUES
        }

        public void SetValue(IParameterValue value)
        {
            Tracer.TraceVerboseEntered();

            IComplexTemplateParameterValue complexTemplateValue = value as IComplexTemplateParameterValue;
            if (complexTemplateValue == null)
            {
                throw new System.ArgumentException("Value cannot be assigned to a IComplexParameterValue.");
            }

            // Copies by position from another complex template value; the argument must hold at
            // least as many items as this one, otherwise ElementAt throws.
            for (int i = 0; i < this.Items.Count(); i++)
            {
                var myItem = this.Items.ElementAt(i);
                var valueItem = complexTemplateValue.Items.ElementAt(i);
                myItem.Value.SetValue(valueItem.Value);
            }

            Tracer.TraceVerboseLeaving();
        }

        public override string ToString()
        {
            // Returns a fixed display text rather than a resource string.
            return "Complex";
        }
    }
}
