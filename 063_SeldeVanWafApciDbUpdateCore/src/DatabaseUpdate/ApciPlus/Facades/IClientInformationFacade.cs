namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Facades
{
    /// <summary>
    /// Provides the logic to fill the UpdateState object with the update client information.
    /// </summary>
    public interface IClientInformationFacade
    {
        /// <summary>
        /// Fills the sepcified updateState.
        /// </summary>
        /// <param name="state"></param>
        void Fill(UpdateState state);

        /// <summary>
        /// Gets the seed of the current user.
        /// </summary>
        /// <returns></returns>
        byte[] GetSeed();
    }
}
