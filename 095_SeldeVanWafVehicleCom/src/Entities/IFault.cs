namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System;

	/// <summary>
	/// Cloneable fault element identified by an IFaultId.
	/// </summary>
	public interface IFault : IElement, ICloneable
	{
		IFaultId Id { get; }
	}
}
