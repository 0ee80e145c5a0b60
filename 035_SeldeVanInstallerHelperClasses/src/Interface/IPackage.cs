/*
 * A package reference: an Id and its Extension, both settable strings.
 */
namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IPackage
    {
        string Id { get; set; }
        string Extension { get; set; }
    }
}
