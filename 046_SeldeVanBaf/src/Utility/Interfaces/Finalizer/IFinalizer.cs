namespace SeldeVan.Baf.Utility.Interfaces.Finalizer
{
	/// <summary>
	/// Defines a finalizer.
	/// </summary>
	public interface IFinalizer
	{
		/// <summary>
		/// Closes this instance.
		/// </summary>
		void Close();
	}
}
