/*
 * Exposes a string domain value for editing. It writes edits to the source and limits their length
 * through MaxLength, which comes from the source's maximum. A source without a value shows as an
 * empty string. Refresh rereads the source after outside changes, and SetValue copies text from
 * another string or password adapter.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    internal class StringParameterValue : NonComplexValidatableParameterValue<IStringValue, string>, IStringParameterValue
    {
        protected string value;
        protected int? maxLength;

        public override string Value
        {
            get { return this.value; }
            set
            {
                // Writes happen only when the source holds a value. If the source throws, Error is
                // set while the local text keeps the new value.
                if (!Source.Value.Equals(value) || !Source.HasValue)
                {
                    if (Source.HasValue)
                    {
                        try
                        {
                            isInRange = null;
                            this.value = value;
                            Source.Value = value;
                            Error = string.Empty;
                        }
                        catch (Exception)
                        {
                            Error = "Error";
                        }
                        RaisePropertyChanged(() => Value);
                    }
                }
            }
        }

        public int MaxLength
        {
            get
            {
                // Without static limits the length limit follows the source's current maximum on
                // every read.
                if (maxLength == null)
                {
                    return Convert.ToInt32(Source.Maximum);
                }
                return maxLength.Value;
            }
        }

        public StringParameterValue(IStringValue source, bool useStaticLimits = false) : base(source)
        {
            value = GetValueFromSource(source);
            if (useStaticLimits)
            {
                // Static limits freeze the length limit at construction time.
                maxLength = Convert.ToInt32(Source.Maximum);
            }
        }

        public void Refresh()
        {
            if (Source.IsChanged)
            {
                isInRange = null;
                value = GetValueFromSource(Source);
                RaisePropertyChanged(() => Value);
            }
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public void SetValueFromTemplate(ITemplateParameterValue value)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            var result = value as IStringTemplateParameterValue;
            if (result == null)
            {
                throw new ArgumentException("Value cannot be assigned to a IStringTemplateParameterValue.");
            }
            isInRange = null;
            // Writes straight to the source; the displayed text updates on the next Refresh, when
            // the source reports the change.
            Source.Value = result.Value;

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        public void SetValue(IParameterValue value)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            var result = value as IStringParameterValue;
            if (result == null)
            {
                throw new ArgumentException("Original value cannot be assigned to a IStringParameterValue.");
            }
            isInRange = null;
            var password = value as IPasswordParameterValue;
            // A password adapter supplies its unmasked text, so the real password is copied rather
            // than its masked Value.
            Value = password != null ? password.UnmaskedPassword : result.Value;

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        public override string ToString()
        {
            return Value;
        }

        private string GetValueFromSource(IStringValue source)
        {
            if (!source.HasValue)
            {
                return string.Empty;
            }
            return source.Value;
        }
    }
}
