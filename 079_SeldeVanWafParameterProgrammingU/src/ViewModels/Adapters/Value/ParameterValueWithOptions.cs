/*
 * Adapts a boolean or enum domain value as a choice among fixed options. The constructor and
 * Refresh map the source's current value to the option with an equal Value, falling back to the
 * first option. The SelectedOption setter converts the chosen option back and writes it to the
 * source. SetValue and SetValueFromTemplate copy a selection from another adapter by routing it
 * through that setter, so the write to the source happens there too.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    internal class ParameterValueWithOptions : ParameterValue, IParameterValueWithOptions
    {
        private readonly IPrimitiveValue source;
        private IParameterValueOption selectedOption;

        public IParameterValueOption SelectedOption
        {
            get { return this.selectedOption; }
            set
            {
                // Assignment is ignored when the option value is unchanged or when the source
                // holds no value. In that second case the selection stays as it was.
                if (this.selectedOption.Value != value.Value)
                {
                    if (this.source.HasValue)
                    {
                        this.selectedOption = value;
                        if (this.source is IBooleanValue)
                        {
                            var booleanValue = (IBooleanValue)this.source;
                            // Option values are stored as objects, so they are converted to the
                            // source's type before writing. Sources other than boolean or enum
                            // only get the new selection, with nothing written to the domain.
                            bool param = Convert.ToBoolean(value.Value);
                            booleanValue.Value = param;
                        }
                        else if (this.source is IEnumValue)
                        {
                            var intValue = (IEnumValue)this.source;
                            int param = Convert.ToInt32(value.Value);
                            intValue.Value = param;
                        }
                    }
                }
            }
        }

        public IEnumerable<IParameterValueOption> Options { get; private set; }

        public ParameterValueWithOptions(IPrimitiveValue source, IEnumerable<IParameterValueOption> options)
        {
            this.source = source;
            Options = options;
            selectedOption = GetValueFromSource(source, Options);
        }

        /// <summary>
        /// Copy constructor used by Clone. The source is copied only from this concrete class, and
        /// the options list is shared. The selected option is cloned.
        /// </summary>
        private ParameterValueWithOptions(IParameterValueWithOptions clonable)
        {
            var other = clonable as ParameterValueWithOptions;
            if (other != null)
            {
                source = other.source;
            }
            Options = clonable.Options;
            selectedOption = (IParameterValueOption)clonable.SelectedOption.Clone();
        }

        public void Refresh()
        {
            // Rereads the selection only when the source reports a change, and only then raises a
            // change notification.
            if (source.IsChanged)
            {
                selectedOption = GetValueFromSource(source, Options);
                RaisePropertyChanged(() => SelectedOption);
            }
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            Tracer.TraceVerboseEntered();
            var result = value as ITemplateParameterValueWithOptions;
            if (result == null)
            {
                throw new ArgumentException("Value cannot be assigned to a ITemplateParameterValueWithOptions.");
            }
            // Goes through the SelectedOption setter so the choice is also written to the domain
            // value.
            SelectedOption = result.SelectedOption;
            Tracer.TraceVerboseLeaving();
        }

        public void SetValue(IParameterValue value)
        {
            Tracer.TraceVerboseEntered();
            var result = value as IParameterValueWithOptions;
            if (result == null)
            {
                throw new ArgumentException("Original value cannot be assigned to a IParameterValueWithOptions.");
            }
            SelectedOption = result.SelectedOption;
            Tracer.TraceVerboseLeaving();
        }

        public object Clone()
        {
            return new ParameterValueWithOptions(this);
        }

        public override string ToString()
        {
            return selectedOption.Caption;
        }

        private IParameterValueOption GetValueFromSource(IPrimitiveValue source, IEnumerable<IParameterValueOption> options)
        {
            // A value with no matching option, or a source with no value, selects the first
            // option. An empty option list makes First throw.
            IParameterValueOption value = source.HasValue ?
                                          options.FirstOrDefault(o => o.Value.Equals(source.Value))
                                          : null;
            return value ?? options.First();
        }
    }
}
