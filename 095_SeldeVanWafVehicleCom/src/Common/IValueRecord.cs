/*
 * Common contract for typed values that can be compared, cloned and inspected by kind.
 */
namespace SeldeVan.Waf.VehicleCom.Common
{
	using System;

	public interface IValueRecord : IEquatable<IValueRecord>, ICloneable
	{
		int DataSize { get; }

		bool HasValue { get; }

		bool IsArray { get; }

		bool IsBitField { get; }

		bool IsStruct { get; }

		bool IsString { get; }

		bool IsBool { get; }

		bool IsValueChanged { get; }

		/// <summary>
		/// The IsArray, IsBitField, IsStruct, IsString and IsBool flags answer the same question as
		/// this RecordType value, one kind at a time.
		/// </summary>
		RecordType RecordType { get; }
	}
}
