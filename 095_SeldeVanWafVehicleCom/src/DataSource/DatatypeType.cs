/*
 * Encodings a J1939 parameter value can use.
 */
namespace SeldeVan.Waf.VehicleCom.DataSource
{
	using System.Reflection;

	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	internal enum DatatypeType
	{
		/// <summary>
		/// SIGNED is 0, so it is the default.
		/// </summary>
		SIGNED = 0,
		UNSIGNED = 1,
		BITMAPPED = 2,
		TEXT = 3,
		IEEE_FLOAT = 4,
	}
}
