namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>The identity of a fault.</summary>
	public interface IFaultId
	{
	}
}
