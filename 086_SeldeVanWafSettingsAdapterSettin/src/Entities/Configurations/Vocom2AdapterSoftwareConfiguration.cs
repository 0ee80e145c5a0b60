using System;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;
using SeldeVan.Waf.Utility.Shared.Helpers;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations
{
    /// <summary>
    ///     Represents the configuration data structure and logic for VOCOM2 adapter's configuration software.
    /// </summary>
    internal class Vocom2AdapterSoftwareConfiguration
    {
        private readonly ISilentErrorHandler errorHandler;
        private readonly IProcessStarter starter;
        private readonly IRegistryHelperWrapper registryHelperWrapper;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Vocom2AdapterSoftwareConfiguration"/> class.
        /// </summary>
        public Vocom2AdapterSoftwareConfiguration()
            : this(new ProcessStarter(), ErrorHandler.Instance, new RegistryHelperWrapper())
        {}

        /// <summary>
        ///     Initializes a new instance of the <see cref="Vocom2AdapterSoftwareConfiguration"/> class.
        /// </summary>
        /// <param name="starter">The starter.</param>
        /// <param name="errorHandler">The error handler.</param>
        /// <param name="registryHelperWrapper">The registry helper wrapper.</param>
        public Vocom2AdapterSoftwareConfiguration(IProcessStarter starter, ISilentErrorHandler errorHandler, IRegistryHelperWrapper registryHelperWrapper)
        {
            this.starter = starter;
            this.errorHandler = errorHandler;
            this.registryHelperWrapper = registryHelperWrapper;
        }

        /// <summary>
        ///     Invokes the VOCOM2 configuration software.
        /// </summary>
        /// <param name="adapterDriver">The adapter driver.</param>
        /// <param name="adapterManager">The adapter manager.</param>
        public void InvokeVocom2ConfigurationSoftware(IAdapterDriver adapterDriver, IAdapterManager adapterManager)
        {
            var uwaConfig = adapterManager.Configuration.GetConfig(adapterDriver.DriverName);

            // Try default path
            bool started = false;
            if (uwaConfig.DefaultConfigurationSoftwarePath != null)
            {
                started = InvokeVocom2ConfigurationSoftwareProcess(uwaConfig.DefaultConfigurationSoftwarePath);
            }

            // Try to find it from registry
            // don't try to start VOCOM if the path is null or empty
            if (!started)
            {
                string vocomIIPath = GetPathFromRegistry(uwaConfig.ConfigurationSoftwareRegistryPath,
                    uwaConfig.ConfigurationSoftwareRegistryKey);
                started = InvokeVocom2ConfigurationSoftwareProcess(vocomIIPath);
            }

            // Can't start...
            if (!started)
            {
                Tracer.TraceError("Vocom2 configuration software not found.");
                errorHandler.HandleException(new Vocom2ConfigurationToolNotFoundException(), UwaAdapter.hdrConfigurationWindow,
                    AdapterSelection.msgVocomIIConfigurationToolNotfound);
            }
        }

        private string GetPathFromRegistry(string configurationSoftwareRegistryPath, string configurationSoftwareRegistryKey)
        {
            try
            {
                var regPath = string.Format("{0}{1}", configurationSoftwareRegistryPath, configurationSoftwareRegistryKey);

                var registryValue = registryHelperWrapper.GetFirstValueFromKey(regPath, true);

                return registryValue as string;
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning(ex, "failed to find VOCOM II path from registry");
                return null;
            }
        }

        private bool InvokeVocom2ConfigurationSoftwareProcess(string softwarePath)
        {
            if (string.IsNullOrEmpty(softwarePath))
            {
                return false;
            }

            try
            {
                starter.Start(softwarePath);
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning(ex, "Couldn't Start VOCOM II process at {0}.", softwarePath);
                return false;
            }

            return true;
        }
    }
}
