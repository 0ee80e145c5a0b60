namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    /// <summary>
    /// Arithmetic operation
    /// </summary>
    internal enum ArithmeticOperation
    {
        /// <summary>
        /// add
        /// </summary>
        Add,

        /// <summary>
        /// subtract
        /// </summary>
        Subtract,

        /// <summary>
        /// multiply
        /// </summary>
        Multiply,

        /// <summary>
        /// divide
        /// </summary>
        Divide
    }
}
