/*
 * Template value edited by choosing one option from a fixed list and written through to a
 * primitive template value in the domain. The constructor selects the option that matches the
 * source's current value. The SelectedOption setter converts the chosen option's Value to a bool
 * or int and stores it in the source. SetValue copies the selection from another option-based
 * value through that same setter. Refresh and SetValueFromTemplate do nothing, and IsValid is
 * always true.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;

    internal class TemplateParameterValueWithOptions : ParameterValue, ITemplateParameterValueWithOptions
    {
        /// <summary>
        /// Domain value written on each change of selection; instances made by Clone share this
        /// reference.
        /// </summary>
        private readonly IPrimitiveTemplateValue source;
        private IParameterValueOption selectedOption;

        public IParameterValueOption SelectedOption
        {
            get
            {
                return this.selectedOption;
            }
            set
            {
                if (this.selectedOption.Value != value.Value)
                {
                    this.selectedOption = value;

                    // Only boolean and integer sources are written. For any other source type the
                    // selection changes and is announced, but the source keeps its value.
                    if (this.source is IBooleanTemplateValue)
                    {
                        IBooleanTemplateValue booleanSource = (IBooleanTemplateValue)this.source;
                        // Convert.ToBoolean accepts bools and convertible values such as numbers,
                        // where nonzero gives true, or the strings True and False.
                        bool valueAsBoolean = System.Convert.ToBoolean(value.Value);
                        booleanSource.Value = valueAsBoolean;
                    }
                    else if (this.source is IIntegerTemplateValue)
                    {
                        IIntegerTemplateValue integerSource = (IIntegerTemplateValue)this.source;
                        int valueAsInteger = System.Convert.ToInt32(value.Value);
                        integerSource.Value = valueAsInteger;
                    }

                    this.RaisePropertyChanged(() => this.SelectedOption);
                }
            }
        }

        public IEnumerable<IParameterValueOption> Options { get; private set; }

        public bool IsValid
        {
            get { return true; }
        }

        public TemplateParameterValueWithOptions(IPrimitiveTemplateValue source, IEnumerable<IParameterValueOption> options)
        {
            this.source = source;
            this.Options = options;

            // The selected option is the one in the options list that matches the original value
            this.selectedOption = GetValueFromSource(source, this.Options);
        }

        public void Refresh()
        {
            // (Do nothing. It is not allowed to connect)
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            // AVOID TO PROPAGATE PROGRAMMING VALUES TO TEMPLATE VALUES
        }

        public void SetValue(IParameterValue value)
        {
            SeldeVan.Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            ITemplateParameterValueWithOptions optionValue = value as ITemplateParameterValueWithOptions;

            if (optionValue == null)
            {
                throw new ArgumentException("Original value cannot be assigned to a IDoubleTemplateParameterValue.");
            }

            // Goes through the property setter so the source is updated and change notification
            // fires.
            this.SelectedOption = optionValue.SelectedOption;
            SeldeVan.Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        public object Clone()
        {
            // Makes a shallow copy: the clone shares source and Options, so selecting on either
            // instance writes to the same domain value.
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            return this.SelectedOption.Caption;
        }

        private IParameterValueOption GetValueFromSource(IPrimitiveTemplateValue source, IEnumerable<IParameterValueOption> options)
        {
            // Falls back to the first option when none equals the source value; an empty option
            // list makes First throw InvalidOperationException.
            IParameterValueOption selectedOption = options.FirstOrDefault(o => o.Value.Equals(source.Value));
            if (selectedOption == null)
            {
                selectedOption = options.First();
            }

            return selectedOption;
        }
    }
}
