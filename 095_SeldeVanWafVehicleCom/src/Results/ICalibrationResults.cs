namespace SeldeVan.Waf.VehicleCom.Results
{
	using System.Collections;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Entities;

	/// <summary>A calibration results.</summary>
	public interface ICalibrationResults : IResults, IEnumerable<ICalibration>
	{
		/// <summary>Query if 'nodeId' contains.</summary>
		/// <param name="nodeId">Identifier for the node.</param>
		/// <returns>true if nodeId, false if not.</returns>
		bool Contains(INodeId nodeId);

		/// <summary>Gets the zero-based index of this object.</summary>
		/// <param name="index">Zero-based index of the.</param>
		/// <returns>The indexed item.</returns>
		ICalibration this[int index] { get; }
	}
}
