namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System.Collections;

	/// <summary>
	/// Result set that can be counted, enumerated without a type and filled from a vehicle.
	/// </summary>
	public interface IResults : IEnumerable
	{
		int Count { get; }

		void Fill(IVehicle vehicle);
	}

}
