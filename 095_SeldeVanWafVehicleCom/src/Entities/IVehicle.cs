namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Results;

	public interface IVehicle : IElement, ICloneable
	{
		int FaultCount { get; }

		IList<IFault> Faults { get; }

		string Name { get; set; }

		IList<INode> Nodes { get; }

		void Clear();

		/// <summary>Loads the given node results.</summary>
		/// <param name="nodeResults">The node results.</param>
		void Load(INodeResults nodeResults);
	}
}
