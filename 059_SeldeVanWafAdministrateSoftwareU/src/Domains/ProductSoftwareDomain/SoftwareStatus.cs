using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	/// <summary>
	/// Software status possible to obtain from ESW.
	/// The two most common scenarios when GetSoftwareStatus would be issued is to
	/// check if software is downloaded and if it requires downloading.
	/// When a download has been issued, return value of GetSoftwareStatus for a Node is which current state in the transfer process it is.
	/// Operation Kit also return NoSoftware which is a special software defined for Kit operations in ESW.
	/// </summary>
	[Serializable]
	[Flags]
	public enum SoftwareStatus
	{
		Unknown							= 0,
		RequiresDownload			= 1 << 0,
		Cached								= 1 << 1,
		Downloading						= 1 << 2,
		DownloadingPaused			= 1 << 3,
		DownloadFailed				= 1 << 4,
		Used									= 1 << 5,
		Unused								= 1 << 6,
		CachedButExpired			= 1 << 7,
		Exported							= 1 << 8,
		Locked								= 1 << 9,
		ProgrammingInitiated	= 1 << 10,
		ProgrammingAborted		= 1 << 11,
		NoUpdateAvailable			= 1 << 12,
		ChangesCommitted			= 1 << 13,
		SoftwareNotSupported	= 1 << 14,
		Withdrawn							= 1 << 15
	}
}
