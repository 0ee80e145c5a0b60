namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update
{
    /// <summary>
    /// Information to keep track of the recovery status of the Update.
    /// </summary>
    public enum DataUpdateState
    {
        /// <summary>
        /// The Update failed
        /// </summary>
        Failed,

        /// <summary>
        /// All required data was downloaded from Central System
        /// </summary>
        Downloaded,

        /// <summary>
        /// The downloaded data was installed in the intermediate database
        /// </summary>
        Installed,
    }
}
