namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    using Baf.Utility.Tracing;
    using Torronix.ApciPlus.Architecture.Entities;
    using Torronix.ApciPlus.Architecture.ValueRecord;

    /// <summary> A password value validator. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values.StringValueValidator" />
    internal sealed class PasswordValueValidator : StringValueValidator
    {
        /// <summary> Initializes a new instance of the <see cref="PasswordValueValidator"/> class. </summary>
        /// <param name="record"> The record. </param>
        public PasswordValueValidator(IStringRecord record)
            : this(record, null)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="PasswordValueValidator"/> class. </summary>
        /// <param name="record">  The record. </param>
        /// <param name="context"> The context. </param>
        public PasswordValueValidator(IStringRecord record, ParameterContext context)
            : base(record, context)
        {
        }

        /// <summary> Traces the value being validated. </summary>
        /// <param name="value"> The value. </param>
        protected override void LogValueBeingValidated(string value)
        {
            Tracer.TraceBusinessTask("Validating values - ●●●●●●●●");
        }
    }
}
