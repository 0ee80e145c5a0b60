namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    /// <summary>
    /// Denotes the database version. In fido, it reffers to the database type.
    /// </summary>
    public enum DatabaseGeneration
    {
        /// <summary>
        /// The APCI database generation.
        /// </summary>
        Apci = 0,

        /// <summary>
        /// The APCI+ database generation.
        /// </summary>
        ApciPlus = 1
    }
}
