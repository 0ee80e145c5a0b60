/*
 * Metadata saved after each check: the feed checksum, check time and version.
 */
using System;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Domain
{
	[Serializable]
	public class CurrentConfiguration
	{
		public string CheckSum { get; set; }

		public DateTime LastCheck { get; set; }

		public string TechToolVersion { get; set; }
	}
}
