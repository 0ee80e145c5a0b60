/*
 * Maps an email to a user id. On each call it resolves the named independent-operator validation
 * manager from the container and hands the email to it.
 */
using SeldeVan.Waf.Login.Ui.Common.Infrastructure;
using SeldeVan.Waf.Utility.Shared.IndependentOperatorUserValidation;

namespace SeldeVan.Waf.Login.Ui.Domains.UserDomain
{
    public static class EmailToWSSUserId
    {
        public static string GetUserIdFromEmail(string requestEmail)
        {
            var independentOperatorServiceManager = DependencyInjection.Resolve<IIndependentOperatorServiceManager>("IndependentOperatorUserValidation");
            return independentOperatorServiceManager.EmailToWSSUserId(requestEmail);
        }
    }

}
