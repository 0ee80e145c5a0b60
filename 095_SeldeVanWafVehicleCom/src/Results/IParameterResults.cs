namespace SeldeVan.Waf.VehicleCom.Results
{
	using System.Collections;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Entities;

	/// <summary>
	/// Parameter results that carry errors, can be filled from a vehicle or a node, and are read by
	/// identifier or position.
	/// </summary>
	public interface IParameterResults : IEnumerable<IParameter>, IErrors, IResults
	{
		/// <summary>
		/// Checks whether a parameter with this identifier is present; the matching indexer below
		/// returns it.
		/// </summary>
		bool Contains(IParameterId parameterId);

		void Fill(INode node);

		IParameter this[IParameterId parameterId] { get; }

		IParameter this[int index] { get; }
	}
}
