/*
 * Loads a configuration file from a given path and extracts one WCF service's settings from its
 * service model section group. The constructor opens the file once as a mapped exe configuration.
 * Each ReadServiceConfig call then builds a new WCFServiceConfig holding the section group, the
 * named service element, its first base address and behavior objects. Those behavior objects come
 * from the service's behavior configuration, created through reflection on each behavior extension
 * element.
 */
namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Reflection;
    using System.ServiceModel.Configuration;
    using System.ServiceModel.Description;
    using System.Security;
    using Microsoft.Win32;

    /// <summary>
    /// This class provides utility methods to deal with WCF service configuration 
    /// </summary>
    public class WCFServiceConfigHelper
    {
        private Configuration m_config;
        private string m_configPath = "";


        /// <summary>
        /// ServiceModelConfig constructor.
        /// </summary>
        /// <param name="configPath"></param>
        public WCFServiceConfigHelper(string configPath)
        {
            m_configPath = configPath;

            ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
            configMap.ExeConfigFilename = m_configPath;

            // ConfigurationUserLevel.None reads the mapped file alone, without merging per-user
            // roaming or local configuration files.
            m_config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// Reads the service config.
        /// </summary>
        /// <param name="serviceConfigName">Name of the service config.</param>
        /// <returns></returns>
        public WCFServiceConfig ReadServiceConfig(string serviceConfigName)
        {
            WCFServiceConfig wcfServiceConfig = new WCFServiceConfig();

            wcfServiceConfig.ServiceModelSectionGroup = ServiceModelSectionGroup.GetSectionGroup(m_config);

            // The name must match a service entry's name in the section; every later step reads
            // from this element.
            wcfServiceConfig.ServiceElemenParam = wcfServiceConfig.ServiceModelSectionGroup.Services.Services[serviceConfigName];


            // Only the first base address is kept and any others are ignored. new Uri(string)
            // requires an absolute address here.
            if (wcfServiceConfig.ServiceElemenParam.Host.BaseAddresses.Count > 0)
            {
                wcfServiceConfig.BaseAddressParam =  new Uri(wcfServiceConfig.ServiceElemenParam.Host.BaseAddresses[0].BaseAddress);
            }

            // The service's behaviorConfiguration name selects which service behavior element to
            // turn into objects.
            ServiceBehaviorElement serviceBehaviorElement = GetServiceBehavior(wcfServiceConfig.ServiceModelSectionGroup, wcfServiceConfig.ServiceElemenParam.BehaviorConfiguration);

            wcfServiceConfig.ServiceBehaviorList = this.CreateBehaviors<IServiceBehavior>(serviceBehaviorElement);

            return wcfServiceConfig;
        }

        /// <summary>
        /// Gets the service behavior.
        /// </summary>
        /// <param name="serviceModelSectionGroup">The service model section group.</param>
        /// <param name="behaviorConfiguration">The behavior configuration.</param>
        /// <returns></returns>
        private ServiceBehaviorElement GetServiceBehavior(ServiceModelSectionGroup serviceModelSectionGroup, string behaviorConfiguration)
        {
            ServiceBehaviorElement serviceBehaviorElement = null;
            // ContainsKey guards the indexer, so a name with no matching behavior element yields
            // null rather than an exception. CreateBehaviors then returns an empty list.
            if (serviceModelSectionGroup.Behaviors.ServiceBehaviors.ContainsKey(behaviorConfiguration))
            {

                serviceBehaviorElement = serviceModelSectionGroup.Behaviors.ServiceBehaviors[behaviorConfiguration];

            }
            return serviceBehaviorElement;
        }

        /// <summary>
        /// Creates the behaviors.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="behaviorElement">The behavior element.</param>
        /// <returns></returns>
        private List<T> CreateBehaviors<T>(ServiceBehaviorElement behaviorElement) where T : class
        {
            List<T> returnValue = new List<T>();
            if (behaviorElement == null)
            {
                return returnValue;
            }
            foreach (BehaviorExtensionElement behaviorExtension in behaviorElement)
            {
                // CreateBehavior is a non-public instance method on behavior extension elements,
                // so it is reached through reflection. Each element builds its behavior object
                // from its own configured settings.
                MethodInfo mi = behaviorExtension.GetType().GetMethod("CreateBehavior", BindingFlags.NonPublic | BindingFlags.Instance);
                // The as-cast yields null for objects that are not T, and the check below skips
                // them instead of failing.
                T returnedBehavior = mi.Invoke(behaviorExtension, null) as T;



                if (returnedBehavior != null)
                {
                    returnValue.Add(returnedBehavior);
                }
            }
            return returnValue;
        }
    }
}
