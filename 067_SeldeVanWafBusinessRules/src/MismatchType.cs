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
        Blocking = 2,

        /// <summary>
        /// A logical node without a physical node.
        /// </summary>
        LogicalNode = 3,

        // The other names 083 reads these values by.
        None = NoMismatch,
        Match = NoMismatch,
        OK = NoMismatch,
        WARNING = NonBlocking,
        CompareDerating = NonBlocking,
        Mismatch = Blocking,
        ERROR = Blocking,
        ControlUnitMismatch = Blocking
    }
}
