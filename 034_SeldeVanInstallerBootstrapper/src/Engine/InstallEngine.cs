using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Engine
{
    /// <summary>
    /// The Burn engine as handed to the bootstrapper application: the application, its command line and the engine.
    /// </summary>
    public class InstallEngine : IEngine
    {
        public InstallEngine(BootstrapperApplication bootstrapper)
        {
            Bootstrapper = bootstrapper;
        }

        public BootstrapperApplication Bootstrapper { get; private set; }

        public Command Command
        {
            get { return Bootstrapper.Command; }
        }

        public Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine Engine
        {
            get { return Bootstrapper.Engine; }
        }
    }
}
