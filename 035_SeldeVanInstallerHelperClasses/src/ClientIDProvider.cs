using System;
using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;

namespace SeldeVan.Installer.HelperClasses
{
    /// <summary>
    /// Helper class used to retrive client id from file system.
    /// Application needs to use BAFInstallationLogFile class to push the data from CLUP to BAF Log File.
    /// </summary>
    public class ClientIDProvider
    {
        private readonly IRegistryHandler registryHandler;
        private readonly IFileSystem fileSystem;
        
        /// <summary>
        /// Empty Constructor used by default methods.
        /// Note: Used minimally, use another contructor which injects relevant dependancy for testing.
        /// </summary>
        public ClientIDProvider()
            : this(new RegistryHandler(), new FileSystem())
        {
        }

        /// <summary>
        /// ClientID provider constructor.
        /// </summary>
        public ClientIDProvider(IRegistryHandler registryHandler,IFileSystem fileSystem)
        {
            this.registryHandler = registryHandler;
            this.fileSystem = fileSystem;
        }


        /// <summary>
        /// Retrives client or client group id from file system or Registry.
        /// </summary>
        public string GetClientID()
        {
            string resultID;
            try
            {
                resultID = GetClientID(Constants.ClientIdRegistryPath, Constants.ClientIdRegistryValue);
                if (resultID.Equals("ValueNotFound"))
                    resultID = GetClientID((string.Format("{0}{1}", fileSystem.GetTempPath(),"clientid.txt")));
                
            }
            catch (Exception)
            {
                resultID = string.Empty;
            }
            return resultID;
        }

        private string GetClientID(string filePath)
        {
            return fileSystem.ReadAllText(filePath);  
        }

        private string GetClientID(string registryPath, string registryValue)
        {
            return registryHandler.GetValue(registryPath, registryValue, "ValueNotFound").ToString();    
        }
    }
}
