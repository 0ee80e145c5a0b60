namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>The identity of a node (ECU) on the network.</summary>
	public interface INodeId
	{
	}
}
