namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update
{
    /// <summary>
    /// Provides services to manage the Update session.
    /// </summary>
    public interface IDataUpdateRepository
    {
        /// <summary>
        /// Starts a building process of a new Update
        /// </summary>
        /// <returns></returns>
        IDataUpdateBuilder BuildNewUpdate();

        /// <summary>
        /// Gets the Update for the current database.
        /// </summary>
        /// <returns></returns>
        IDataUpdate GetUpdate();

        /// <summary>
        /// Saves the Update. 
        /// </summary>
        /// <param name="dataUpdate"></param>
        /// <remarks>
        /// Assumes that only one process (can be from a different user) needs to access the Update package.
        /// </remarks>
        void SaveUpdate(IDataUpdate dataUpdate);

        /// <summary>
        /// Deletes the Update.
        /// </summary>
        void DeleteUpdate();
    }
}
