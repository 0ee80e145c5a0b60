/*
 * Reads an embedded manifest resource of the given assembly as one string. A resource name that
 * isn't found gives a null stream, which the StreamReader constructor rejects with
 * ArgumentNullException.
 */
using System.IO;
using System.Reflection;

namespace SeldeVan.Baf.Utility.Helpers
{
    public static class EmbeddedResourceHelper
    {
        public static string ReadContents(Assembly assembly, string resourceName)
        {
            using (Stream resourceStream = assembly.GetManifestResourceStream(resourceName))
            {
                using (var schemaStreamReader = new StreamReader(resourceStream))
                {
                    return schemaStreamReader.ReadToEnd();
                }
            }
        }
    }
}
