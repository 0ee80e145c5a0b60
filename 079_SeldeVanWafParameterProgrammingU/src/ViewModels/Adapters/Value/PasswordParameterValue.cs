/*
 * Shows a string parameter value as a fixed mask while keeping the typed text in a field for
 * internal use. The getter never reveals the real text. The setter forwards new text to the source
 * and records success or failure in Error. UnmaskedPassword returns the last text stored by that
 * setter.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    /// <summary>
    /// Adapter class that makes IPasswordValue compatible with the ViewModel.
    /// </summary>
    internal class PasswordParameterValue : StringParameterValue, IPasswordParameterValue
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordParameterValue"/> class.
        /// </summary>
        /// <param name="source">The IPasswordValue.</param>
        /// <param name="useStaticLimits">A value indicating whether static limits should be used.</param>
        public PasswordParameterValue(IPasswordValue source, bool useStaticLimits = false) : base((IStringValue)source, useStaticLimits)
        {
        }

        /// <inheritdocs/>
        public override string Value
        {
            get
            {
                // Always the same mask, whatever the real length or content.
                return "●●●●●●●●";
            }

            set
            {
                // Acts only when the source already has a value and the new text differs from it.
                if (!Source.Value.Equals(value) && Source.HasValue)
                {
                    try
                    {
                        // Clears the cached range result so it is worked out again for the new
                        // text.
                        isInRange = null;

                        this.value = value;

                        // Update Parameter Value!
                        Source.Value = value;
                        // An empty Error marks the write to the source as accepted.
                        Error = string.Empty;
                    }
                    catch
                    {
                        // Any failure while writing to the source is reported only as this generic
                        // Error text.
                        Error = "Error";
                    }

                    RaisePropertyChanged(() => Value);
                }
            }
        }

        /// <inheritdocs/>
        /// <remarks>This is a bad hack since we cannot get the unmasked value :-/</remarks>
        public string UnmaskedPassword
        {
            get
            {
                // Returns the stored field, not the source.
                return value;
            }
        }
    }
}
