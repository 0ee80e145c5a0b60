/*
 * Shape of a login reply: user ID, error message and error flag.
 */
namespace SeldeVan.IndependentOperator.Uservalidation.Interfaces
{
	public interface IIndependentOperatorLoginResponse
	{
		string id { get; set; }
		string errorMessage { get; set; }
		bool error { get; set; }
	}
}
