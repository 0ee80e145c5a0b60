/*
 * Byte order of a multi-byte value within a message.
 */
namespace SeldeVan.Waf.VehicleCom.DataSource
{
	using System.Reflection;

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	internal enum ByteOrderType
	{
		/// <summary>
		/// MOTOROLA is big-endian and INTEL is little-endian; MOTOROLA is 0 and is the default.
		/// </summary>
		MOTOROLA = 0,
		INTEL = 1,
	}
}
