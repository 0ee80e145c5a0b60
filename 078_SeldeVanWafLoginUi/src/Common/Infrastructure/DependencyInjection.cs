/*
 * Named plug-in registrations of the login UI (e.g. "IndependentOperatorUserValidation", the independent operator
 * e-mail to user id service of 048), read from SeldeVan.Waf.Login.Ui.unity.config beside this assembly.
 */
using Microsoft.Practices.Unity;
using SeldeVan.Baf.Utility.Helpers;

namespace SeldeVan.Waf.Login.Ui.Common.Infrastructure
{
    public static class DependencyInjection
    {
        public const string ContainerName = "LoginUiContainer";

        public const string UnityFileName = "SeldeVan.Waf.Login.Ui.unity.config";

        public static T Resolve<T>(string name)
        {
            IUnityContainer container = UnityResolver.GetUnityContainer(ContainerName, typeof(DependencyInjection).Assembly, UnityFileName);
            return container.Resolve<T>(name);
        }
    }
}
