namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>
	/// Vehicle mode value held as an object, with flags for presence, errors and conflicts.
	/// </summary>
	public interface IVehicleMode
	{
		bool HasConflicts { get; }

		bool HasErrors { get; }

		bool HasValue { get; }

		object Value { get; }
	}
}
