namespace SybeNia.Common.Entities.Interfaces
{
    public interface IWelvolioCentralWrapper
    {
        SybeNia.Common.Entities.WelvolioCentral.AuthService.AuthorizationResponse Synchronize(string clientId,string userId,string version,bool singleUser);
        SybeNia.Common.Entities.WelvolioCentral.AuthService.AuthorizationResponse Synchronize(string clientId, string userId, string version, bool singleUser, System.Net.Cookie cookie);

        /// <summary>
        /// Will call web service SyncNavStructure and return the string containing the navigation structure of
        /// the service documentation system version provided.
        /// </summary>
        /// <param name="dealerId"></param>
        /// <param name="version"></param>
        /// <param name="number"></param>
        /// <returns>Xml describing the navigation structure</returns>
        string SyncNavStructure(string dealerId, string version, string number);

        void AcknowledgeSynchronization(string clientId);
        SybeNia.Common.Entities.WelvolioCentral.AuthService.APCIPlusPasswordResponse GetAPCIPlusPassword(SybeNia.Common.Entities.WelvolioCentral.AuthService.DatabaseType[] databaseType, string apciPlusDatabaseVersion, SynchronizationSettings synchronizationSettings);
    }
}
