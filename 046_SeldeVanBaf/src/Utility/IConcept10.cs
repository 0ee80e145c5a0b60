/*
 * Declares three checks, taking an assembly, a file name or a name, that each return an integer.
 */
namespace SeldeVan.Baf.Utility
{
    /// <summary>
    /// Concept 10 definition.
    /// </summary>
    public interface IConcept10
    {
        int CanAccept(System.Reflection.Assembly assembly);
        int IsTrusted(string fileName);
        int IsCriticalLibrary(string name);
    }
}
