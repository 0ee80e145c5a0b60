namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update {
    /// <summary>
    /// Provides access to the <see cref="IDataUpdate"/> used during a seed database update.
    /// </summary>
    /// <remarks>This is a volatile repository.</remarks>
    public interface IDataUpdateRepository {
        /// <summary>
        /// Builds a new <see cref="IDataUpdate"/>.
        /// </summary>
        /// <returns>The new <see cref="IDataUpdate"/>.</returns>
        IDataUpdateBuilder BuildNewUpdate();

        /// <summary>
        /// Gets the previous <see cref="IDataUpdate"/>, if any. Otherwise null.
        /// </summary>
        /// <returns>The <see cref="IDataUpdate"/>.</returns>
        IDataUpdate GetUpdate();

        /// <summary>
        /// Save the supplied <see cref="IDataUpdate"/>.
        /// </summary>
        /// <param name="dataUpdate">The <see cref="IDataUpdate"/> to be saved.</param>
        void SaveUpdate(IDataUpdate dataUpdate);

        /// <summary>
        /// Deletes the previous <see cref="IDataUpdate"/>, if any.
        /// </summary>
        void DeleteUpdate();
    }
}
