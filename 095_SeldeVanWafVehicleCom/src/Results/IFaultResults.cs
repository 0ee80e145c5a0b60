/*
 * Fault results that can be filled from a vehicle or a single node, enumerated as faults and
 * looked up by node, string key or position.
 */
namespace SeldeVan.Waf.VehicleCom.Results
{
	using System.Collections;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Entities;

	public interface IFaultResults : IResults, IEnumerable<IFault>, IErrors
	{
		bool Contains(INodeId nodeId);

		/// <summary>
		/// Overload taking a node, next to Fill(IVehicle) inherited from IResults.
		/// </summary>
		void Fill(INode node);

		/// <summary>
		/// Looks a fault up by a string key rather than by position.
		/// </summary>
		IFault this[string doid] { get; }

		IFault this[int index] { get; }
	}
}
