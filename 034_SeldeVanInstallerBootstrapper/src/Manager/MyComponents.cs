/*
 * Plain data holder for a component set: an id plus its packages, kept both as an interface-typed
 * list and as a concrete Package list.
 */
using SeldeVan.Installer.Bootstrapper.Model;
using SeldeVan.Installer.HelperClasses.Interface;
using System.Collections.Generic;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    #region MyComponents

    public class MyComponents : IComponents
    {
        public string Id { get; set; }

        public List<IPackage> Packages { get; set; }

        public List<Package> PackagesXml { get; set; }
    }
    #endregion
}
