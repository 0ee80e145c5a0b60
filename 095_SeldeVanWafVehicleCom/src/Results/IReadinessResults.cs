namespace SeldeVan.Waf.VehicleCom.Results
{
	using System.Collections;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Entities;

	/// <summary>
	/// Readiness results filled from a vehicle, enumerated as IReadiness items, checked per node
	/// and read by index.
	/// </summary>
	public interface IReadinessResults : IResults, IEnumerable<IReadiness>
	{
		bool Contains(INodeId nodeId);

		IReadiness this[int index] { get; }
	}
}
