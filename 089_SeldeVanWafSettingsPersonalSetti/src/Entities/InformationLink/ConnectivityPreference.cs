namespace SeldeVan.Waf.Settings.PersonalSettings.Entities.InformationLink
{
    /// <summary>
    /// Class representing connectivity preference.
    /// </summary>
    public enum ConnectivityPreference
    {
        /// <summary>
        /// Unkown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Offline
        /// </summary>
        Offline,

        /// <summary>
        /// Online
        /// </summary>
        Online
    }
}
