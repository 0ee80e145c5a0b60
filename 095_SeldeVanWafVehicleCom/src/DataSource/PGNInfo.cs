/*
 * Serializable, sequentially laid out description of one parameter group and the parameters it
 * carries.
 */
namespace SeldeVan.Waf.VehicleCom.DataSource
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	internal struct PGNInfo
	{
		public byte Prio;
		public int PGN;
		public string Caption;
		/// <summary>
		/// Starts as null in a default struct; each SPNInfo in it names this group through its
		/// ParentPGN field.
		/// </summary>
		public List<SPNInfo> SPNs;
	}
}
