namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>
	/// Vehicle power state as an object value, with error, presence and ready-to-communicate flags.
	/// </summary>
	public interface IVehiclePowerState
	{
		bool HasError { get; }

		bool HasValue { get; }

		bool ReadyToCommunicate { get; }

		object Value { get; }
	}
}
