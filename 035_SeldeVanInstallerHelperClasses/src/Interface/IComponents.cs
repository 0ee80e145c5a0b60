/*
 * A component group: an Id and the list of IPackage entries it holds.
 */
using System.Collections.Generic;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IComponents
    {
         string Id { get; set; }
         List<IPackage> Packages { get; }
    }
}
