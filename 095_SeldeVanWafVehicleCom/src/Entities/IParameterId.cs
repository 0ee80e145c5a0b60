namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>
	/// Identifies a parameter by a string code.
	/// </summary>
	public interface IParameterId
	{
		string Code { get; }
	}
}
