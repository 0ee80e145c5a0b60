/*
 * Looks up UI strings by resource name in the UiTexts resource set embedded in this assembly. A
 * name with no entry makes GetString return null.
 */
#region
using System.Reflection;
using System.Resources;

#endregion

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources
{
    /// <summary>
    /// UiTexts Resources Defined
    /// </summary>
    public static class Texts
    {
        private static readonly ResourceManager MResources = new ResourceManager(typeof(UiTexts).FullName,
            Assembly.GetExecutingAssembly());

        public static string GetText(string textName)
        {
            return MResources.GetString(textName);
        }
    }
}
