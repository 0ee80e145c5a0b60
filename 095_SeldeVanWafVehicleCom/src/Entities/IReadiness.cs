namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System;

	/// <summary>OBD readiness of a node.</summary>
	public interface IReadiness : IElement, ICloneable
	{
	}
}
