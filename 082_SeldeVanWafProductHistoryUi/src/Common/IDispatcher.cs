namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    /// <summary>
    ///     The interface of the dispatcher.
    /// </summary>
    public interface IDispatcher
    {
        #region Public Methods and Operators

        /// <summary>
        /// Begin to invoke method.
        /// </summary>
        /// <param name="method">Method</param>
        /// <param name="args">Argument of the method</param>
        /// <returns>Method result</returns>
        IDispatcherOperation BeginInvoke(System.Delegate method, params object[] args);

        #endregion
    }
}
