/*
 * Supplies a version as a read-only string.
 */
using System;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IVersionProvider
    {
        string Version {get;}
    }
}
