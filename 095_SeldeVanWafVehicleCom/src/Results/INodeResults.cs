namespace SeldeVan.Waf.VehicleCom.Results
{
	using System.Collections;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Entities;

	/// <summary>
	/// Node results filled from a vehicle and read by zero-based index.
	/// </summary>
	public interface INodeResults : IResults, IEnumerable
	{
		/// <summary>
		/// The item is returned as an INode, since enumeration itself is untyped.
		/// </summary>
		INode this[int index] { get; }
	}
}
