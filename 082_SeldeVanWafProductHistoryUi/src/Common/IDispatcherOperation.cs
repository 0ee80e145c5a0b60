namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    /// <summary>
    /// The interface of the dispatcher operation.
    /// </summary>
    public interface IDispatcherOperation
    {
        #region Public Properties

        /// <summary>
        /// Gets the dispatcher of the dispatcher operation.
        /// </summary>
        IDispatcher Dispatcher { get; }
        #endregion
    }
}
