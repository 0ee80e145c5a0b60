/*
 * Holds the text of a string template value and checks its length against a limit fixed at
 * construction. Setting Value stores the text and updates IsValid. Text over the limit makes the
 * setter throw after it has stored the text; otherwise it is written to the template source when
 * it differs. SetValueFromTemplate and Refresh are no-ops.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes")]
    internal class StringTemplateParameterValue : ParameterValue, IStringTemplateParameterValue
    {
        private readonly IStringTemplateValue source;
        private string value;
        private bool isValid;
        private int maxLength;

        public string Value
        {
            get { return value; }
            set
            {
                // The text is stored and IsValid updated before the length check throws. A
                // rejected value therefore stays visible, with IsValid false, and is not written
                // to the source.
                this.value = value;
                IsValid = Validate(this.value);
                if (!IsValid)
                {
                    throw new ArgumentOutOfRangeException("value", "Value length exceeded");
                }
                if (!source.Value.Equals(value))
                {
                    source.Value = value;
                }
                RaisePropertyChanged(() => Value);
            }
        }

        public bool IsValid
        {
            get { return isValid; }
            set
            {
                // A change notification is raised only on an actual change of validity.
                if (isValid != value)
                {
                    isValid = value;
                    RaisePropertyChanged(() => IsValid);
                }
            }
        }

        public int MaxLength { get { return maxLength; } }

        public StringTemplateParameterValue(IStringTemplateValue source, int maxLength)
        {
            this.source = source;
            this.value = source.Value;
            this.maxLength = maxLength;
            isValid = Validate(this.value);
        }

        private bool Validate(string value)
        {
            // The length may equal the limit; only longer text is invalid.
            return value.Length <= MaxLength;
        }

        public  object Clone()
        {
            // Shallow copy sharing the same template source.
            return this.MemberwiseClone();
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
        }

        public void SetValue(IParameterValue value)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            var result = value as IStringTemplateParameterValue;
            if (result == null)
            {
                throw new ArgumentException("Original value cannot be assigned to a IStringParameterValue.");
            }
            // Goes through the Value setter, so text that is too long throws here as well.
            Value = result.Value;

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        public override string ToString()
        {
            return Value;
        }

        public void Refresh()
        {
        }
    }
}
