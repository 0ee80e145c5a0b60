/*
 * Describes a bundle's settings and packages, with lookup of one package by id and filtering of
 * packages by InstallType.
 */
namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IBundle
    {
        bool PerMachine { get; set; }
        string Name { get; set; }
        string LogVariable { get; set; }
        IBundlePackage[] Packages { get; set; }

        IBundlePackage FindPackage(string PackageId);

        IBundlePackage[] GetAllPackagesFrom(InstallType installType);
    }
}
