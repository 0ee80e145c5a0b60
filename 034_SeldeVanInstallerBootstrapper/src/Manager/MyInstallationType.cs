/*
 * Plain property bag describing one installation type with its components, extensions, sizes and
 * flags. Components and Extensions are interface-typed lists, while ComponentsXML and
 * ExtensionsXML are concrete ones. The class has no logic, so nothing here keeps each pair in
 * step.
 */
using System.Collections.Generic;
using SeldeVan.Installer.Bootstrapper.Model;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    #region MyInstallationType

    public class MyInstallationType : IInstallationType
    {
        public List<IComponents> Components { get; set; }

        public List<MyComponents> ComponentsXML { get; set; }

        public string Description { get; set; }

        public long DownloadSize { get; set; }

        public bool Enable { get; set; }

        public string ErrorText { get; set; }

        public List<IExtension> Extensions { get; set; }

        public List<Extension> ExtensionsXML { get; set; }

        /// <summary>
        /// A separate flag; nothing in this class derives it from MissingPackages.
        /// </summary>
        public bool HasMissingPackages { get; set; }

        public int Id { get; set; }

        public bool Install { get; set; }

        public long InstallSize { get; set; }

        public List<string> MissingPackages { get; set; }

        public int OrderId { get; set; }

        public IComponents PackageIds { get; set; }

        public bool SynchronizeSybeNia { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Stored as given; this class does not compute it from InstallSize.
        /// </summary>
        public string TotalInstallSizeString { get; set; }

        public UserType UserType { get; set; }

        public bool VerifyClientID { get; set; }
    }

    #endregion MyInstallationType
}
