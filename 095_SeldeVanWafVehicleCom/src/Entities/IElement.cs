namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>An element read from the vehicle (node, fault, calibration, readiness).</summary>
	public interface IElement
	{
	}
}
