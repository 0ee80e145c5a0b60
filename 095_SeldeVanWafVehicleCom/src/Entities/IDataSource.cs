namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System;

	/// <summary>
	/// Data source that must be disposed and can describe itself as text.
	/// </summary>
	public interface IDataSource : IDisposable
	{
		string GetDescription();
	}
}
