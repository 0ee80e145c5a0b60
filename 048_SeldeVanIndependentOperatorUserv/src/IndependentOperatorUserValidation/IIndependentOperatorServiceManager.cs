/*
 * The plug-in contract the login UI (078) resolves by the name "IndependentOperatorUserValidation": it turns an
 * independent operator's e-mail into the user id of the user-validation service.
 */
namespace SeldeVan.Waf.Utility.Shared.IndependentOperatorUserValidation
{
	public interface IIndependentOperatorServiceManager
	{
		string EmailToWSSUserId(string email);
	}
}
