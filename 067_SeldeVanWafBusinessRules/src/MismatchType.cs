namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// Defines whether a Product contains blocking or non blocking mismatches
    /// </summary>
    public enum MismatchType
    {
        /// <summary>
        /// No mismatch was detected
        /// </summary>
        NoMismatch = 0,

        /// <summary>
        /// Non blocking mismatch was detected
        /// </summary>
        NonBlocking = 1,

        /// <summary>
        /// Blocking mismatch was detected
        /// </summary>
        Blocking = 2
    }
}
