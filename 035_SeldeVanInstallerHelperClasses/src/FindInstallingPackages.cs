namespace SeldeVan.Installer.HelperClasses
{
    #region Using
    /// <summary>
    /// A Utility to determine if a package is being queued or not
    /// </summary>
    #endregion
    public class FindInstallingPackages
    {
        #region Using
        /// <summary>
        /// Determines, if package is being queued or not
        /// </summary>
        /// <param name="installType">IInstallationType object to use</param>
        /// <param name="packageName">Package name to check</param>
        /// <returns>True/False, depending on whether the package is being queued or not</returns>
        #endregion
        public static bool IsPackageQueued(Interface.IInstallationType installType, string packageName)
        {
            bool result = false;
            foreach (var package in installType.PackageIds.Packages)
            {
                result = package.Id.Equals(packageName);
                if (result) break;
            }
            return result;
        }
    }
}
