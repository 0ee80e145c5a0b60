/*
 * Kinds of module a node can report, with Invalid as the zero default.
 */
namespace SeldeVan.Waf.VehicleCom.Common.Enums
{
	public enum ModuleType
	{
		Invalid = 0,
		MainHW = 1,
		SubHW = 2,
		PBL = 3,
		SBL = 4,
		MSW = 5,
		CSW = 6,
		Data = 7,
		DataPatch = 8,
		/// <summary>
		/// Members that differ from earlier ones only in letter case, such as SubHW and subHW, are
		/// separate members with their own values.
		/// </summary>
		subHW = 9,
		subSW = 10,
		subDst = 11,
		bootSw = 12,
		subCSW = 13,
		HW = 14,
		DS1 = 15,
		DS2 = 16,
	}
}
