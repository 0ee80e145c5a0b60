/*
 * Value record that holds a string and can report how much storage a given string takes.
 */
namespace SeldeVan.Waf.VehicleCom.Common
{
	using System;

	public interface IStringRecord : IValueRecord, ICloneable
	{
		/// <summary>
		/// Returns the storage size of the given value, as opposed to the fixed limit in MaxBytes.
		/// </summary>
		uint GetStorageSize(string value);

		int MaxBytes { get; }
	}

}
