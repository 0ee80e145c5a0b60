namespace SeldeVan.Waf.VehicleCom
{
	using System.Reflection;

	/// <summary>A factory.</summary>
	[Obfuscation(Exclude = true, ApplyToMembers = false)]
	public interface IFactory
	{
		/// <summary>Creates a calibration request.</summary>
		/// <param name="connection">The connection.</param>
		/// <returns>The new calibration request.</returns>
		ICalibrationRequest CreateCalibrationRequest(IConnection connection);

		/// <summary>Creates a fault clearing.</summary>
		/// <param name="connection">The connection.</param>
		/// <returns>The new fault clearing.</returns>
		IFaultClearing CreateFaultClearing(IConnection connection);

		/// <summary>Creates a fault request.</summary>
		/// <param name="connection">The connection.</param>
		/// <returns>The new fault request.</returns>
		IFaultRequest CreateFaultRequest(IConnection connection);

		/// <summary>Creates a node request.</summary>
		/// <param name="connection">The connection.</param>
		/// <returns>The new node request.</returns>
		INodeRequest CreateNodeRequest(IConnection connection);

		/// <summary>Creates a readiness request.</summary>
		/// <param name="connection">The connection.</param>
		/// <returns>The new readiness request.</returns>
		IReadinessRequest CreateReadinessRequest(IConnection connection);

		/// <summary>Creates a vehicle fault request.</summary>
		/// <param name="connection">The connection.</param>
		/// <returns>The new vehicle fault request.</returns>
		IVehicleFaultRequest CreateVehicleFaultRequest(IConnection connection);
	}
}
