namespace SeldeVan.Installer.VersionCheck
{
	public class TechToolInfo
	{
		/// <summary>
		/// Displayname, Version and Uninstallstring for Techtool.
		/// </summary>
		public string DisplayName { get; set; }
		public string DisplayVersion { get; set; }
		public string InstallDate { get; set; }
		public string InstallLocation { get; set; }
		public string UninstallString { get; set; }
	}
}
