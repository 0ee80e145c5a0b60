namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    /// <summary>
    /// Denotes the user type. AM stands for aftermarket. MF stands for manufacture.
    /// </summary>
    public enum DatabaseType
    {
        /// <summary>
        /// The Aftermarket
        /// </summary>
        Aftermarket = 0,

        /// <summary>
        /// The Manufacture
        /// </summary>
        Manufacture = 1
    }
}
