namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values
{
    using Torronix.ApciPlus.Architecture.ValueRecord;

    /// <summary> A password value adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values.StringValueAdapter" />
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.IPasswordValue" />
    internal sealed class PasswordValueAdapter : StringValueAdapter, IPasswordValue
    {
        /// <summary> Initializes a new instance of the <see cref="PasswordValueAdapter"/> class. </summary>
        /// <param name="record">     The record. </param>
        /// <param name="validator">  The validator. </param>
        /// <param name="rangeLimiter"> The range limiter. </param>
        /// <param name="isWritable"> True if this instance is writable. </param>
        public PasswordValueAdapter(IStringRecord record, IValidatable<string> validator, IRangeLimited<string> rangeLimiter, bool isWritable)
            : base(record, validator, rangeLimiter, isWritable)
        {
        }
    }
}
