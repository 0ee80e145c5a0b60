namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>
	/// Protocol exposed as a name and a description.
	/// </summary>
	public interface IProtocol
	{
		string Description { get; }

		string Name { get; }
	}
}
