namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System.Collections.ObjectModel;

	/// <summary>
	/// Errors gathered during an operation, read-only to callers and clearable.
	/// </summary>
	public interface IErrors
	{
		ReadOnlyCollection<System.Exception> Errors { get; }

		void ClearErrors();
	}
}
