namespace SeldeVan.Baf.Utility.Interfaces.BsAction
{
	/// <summary>
	/// Defines a controller that is invoked on a BsAction.
	/// </summary>
	public interface IBsActionController
	{
		/// <summary>
		/// Invokes the action.
		/// </summary>
		/// <returns>The action response.</returns>
		BsActionResponse Invoke();
	}
}
