/*
 * Groups the WiX BootstrapperApplication, its launch Command and its Engine behind one interface.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IEngine
    {
        BootstrapperApplication Bootstrapper { get; }
        Command Command { get; }
        Engine Engine { get; }
    }
}
