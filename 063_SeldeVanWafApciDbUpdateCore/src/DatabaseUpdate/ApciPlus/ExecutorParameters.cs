namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus
{
    using System.Threading;

    /// <summary>
    /// The executor parameters.
    /// </summary>
    internal class ExecutorParameters
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutorParameters"/> class.
        /// </summary>
        /// <param name="ct">
        /// The ct.
        /// </param>
        public ExecutorParameters(CancellationToken ct)
        {
            this.IsForced = null;
            this.CancellationToken = ct;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutorParameters"/> class.
        /// </summary>
        /// <param name="isForced">
        /// The is forced.
        /// </param>
        /// <param name="ct">
        /// The ct.
        /// </param>
        public ExecutorParameters(bool isForced, CancellationToken ct)
        {
            this.IsForced = isForced;
            this.CancellationToken = ct;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether is forced.
        /// </summary>
        public bool? IsForced { get; private set; }

        /// <summary>
        /// Gets the cancellation token.
        /// </summary>
        public CancellationToken CancellationToken { get; private set; }

        #endregion
    }
}
