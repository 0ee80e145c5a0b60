/*
 * Kinds of value a record can hold, numbered implicitly from 0.
 */
namespace SeldeVan.Waf.VehicleCom.Common
{
	using System;

	public enum RecordType
	{
		/// <summary>
		/// String is 0, so it is the default kind.
		/// </summary>
		String = 0,
		Struct,
		Array,
		BitField,
		Bool,
	}
}
