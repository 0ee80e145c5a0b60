/*
 * Holds one service's WCF configuration and turns it into runtime objects.
 * WCFServiceConfigHelper.ReadServiceConfig fills the four properties. ReadEndPointConfig then uses
 * ServiceElemenParam and ServiceModelSectionGroup to build a WCFHelper carrying one endpoint's
 * address, contract and configured binding. AssignDesciption pushes the behavior list into a
 * ServiceDescription. Those properties must be set before either method is called.
 */
namespace SeldeVan.Baf.Utility.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel.Configuration;
    using System.ServiceModel.Description;

    /// <summary>
    /// This class provides utility methods to deal with WCF service configuration 
    /// </summary>
    public class WCFServiceConfig
    {
        /// <summary>
        /// Source for looking up binding collections by name in ReadEndPointConfig.
        /// </summary>
        ServiceModelSectionGroup m_serviceModel;
        /// <summary>
        /// Service element whose endpoints ReadEndPointConfig scans by name.
        /// </summary>
        ServiceElement m_se;
        /// <summary>
        /// First host base address of the service, or null when the host lists none.
        /// </summary>
        Uri m_baseAddressParam;
        /// <summary>
        /// Behavior instances applied by AssignDesciption; when null the description is left
        /// unchanged.
        /// </summary>
        List<IServiceBehavior> m_serviceBehaviorList;

        /// <summary>
        /// Gets or sets the service model section group.
        /// </summary>
        /// <value>The service model section group.</value>
        public ServiceModelSectionGroup ServiceModelSectionGroup
        {
            get { return m_serviceModel; }
            set { m_serviceModel = value; }
        }

        /// <summary>
        /// Gets or sets the base address param.
        /// </summary>
        /// <value>The base address param.</value>
        public Uri BaseAddressParam
        {
            get { return m_baseAddressParam; }
            set { m_baseAddressParam = value; }
        }

        /// <summary>
        /// Gets or sets the service behavior list.
        /// </summary>
        /// <value>The service behavior list.</value>
        public List<IServiceBehavior> ServiceBehaviorList
        {
            get { return m_serviceBehaviorList; }
            set { m_serviceBehaviorList = value; }
        }

        /// <summary>
        /// Gets or sets the service element.
        /// </summary>
        /// <value>The service element.</value>
        public ServiceElement ServiceElemenParam
        {
            get { return m_se; }
            set { m_se = value; }
        }

        /// <summary>
        /// Assigns the desciption.
        /// </summary>
        /// <param name="serviceDescription">The service description.</param>
        public void AssignDesciption(ServiceDescription serviceDescription)
        {

            if (m_serviceBehaviorList != null)
            {
                foreach (IServiceBehavior _iservicebehavior in m_serviceBehaviorList)
                {

                    // The behavior collection is keyed by type and Add throws on a duplicate type,
                    // so any existing behavior of the same runtime type is removed first. If the
                    // list holds two behaviors of one type, the later one wins.
                    Type behaviorType = _iservicebehavior.GetType();
                    if (serviceDescription.Behaviors.Contains(behaviorType))
                    {
                        serviceDescription.Behaviors.Remove(behaviorType);
                    }
                    serviceDescription.Behaviors.Add(_iservicebehavior);
                }
            }
        }

        /// <summary>
        /// Reads the end point config.
        /// </summary>
        /// <param name="serviceEndPointName">Name of the service end point.</param>
        /// <returns></returns>
        public WCFHelper ReadEndPointConfig(string serviceEndPointName)
        {
            WCFHelper wcfHelper = new WCFHelper();

            // Every endpoint with the requested name is processed; with duplicate names the later
            // endpoint's values overwrite the earlier. If none matches, the fresh WCFHelper is
            // returned with nothing assigned by this method.
            foreach (ServiceEndpointElement _se in ServiceElemenParam.Endpoints)
            {
                if (_se.Name != serviceEndPointName)
                {
                    continue;
                }

                wcfHelper.AddressParam = _se.Address;
                wcfHelper.ContractName = _se.Contract;

                //Binding configuration
                BindingCollectionElement bindingCollectionElement = ServiceModelSectionGroup.Bindings[_se.Binding];
                // A default instance of the binding type is created first, so an endpoint whose
                // bindingConfiguration matches no configured binding still gets a binding with
                // default settings.
                wcfHelper.BindingParam = (System.ServiceModel.Channels.Binding)Activator.CreateInstance(bindingCollectionElement.BindingType);
                
                if (bindingCollectionElement.ConfiguredBindings.Count > 0)
                {
                    // Apply configuration settings (binding) to an instance of the binding class.

                    foreach (IBindingConfigurationElement bindingConfigurationElement in bindingCollectionElement.ConfiguredBindings)
                    {
                        // Only the configuration element whose name equals the endpoint's
                        // bindingConfiguration is applied to the binding.
                        if (bindingConfigurationElement.Name == _se.BindingConfiguration)
                        {
                            // GetBinding gives a fresh binding for known element types. For any
                            // other type it falls back to the default instance made above.
                            // ApplyConfiguration then copies the element's settings onto whichever
                            // binding is used.
                            System.ServiceModel.Channels.Binding binding = GetBinding( bindingConfigurationElement) ?? wcfHelper.BindingParam;
                            bindingConfigurationElement.ApplyConfiguration(binding);
                            wcfHelper.BindingParam = binding;
                           
                        }
                    }
                }

            }

            return wcfHelper;
        }

        /// <summary>
        /// Gets the binding.
        /// </summary>
        /// <param name="configurationElement">The configuration element.</param>
        /// <returns></returns>
        private System.ServiceModel.Channels.Binding GetBinding(IBindingConfigurationElement configurationElement)
        {
            // Each check maps a binding configuration element type to a new default binding of the
            // matching class. An element derived from a checked type takes the first branch whose
            // type it matches.
            if (configurationElement is CustomBindingElement)
            {
                return new System.ServiceModel.Channels.CustomBinding();
            }
            if (configurationElement is BasicHttpBindingElement)
            {
                return new System.ServiceModel.BasicHttpBinding();
            }
            if (configurationElement is NetMsmqBindingElement)
            {
                return new System.ServiceModel.NetMsmqBinding();
            }
            if (configurationElement is NetNamedPipeBindingElement)
            {
                return new System.ServiceModel.NetNamedPipeBinding();
            }
            if (configurationElement is NetPeerTcpBindingElement)
            {
                return new System.ServiceModel.NetPeerTcpBinding();
            }
            if (configurationElement is NetTcpBindingElement)
            {
                return new System.ServiceModel.NetTcpBinding();
            }
            if (configurationElement is WSDualHttpBindingElement)
            {
                return new System.ServiceModel.WSDualHttpBinding();
            }
            if (configurationElement is WSHttpBindingElement)
            {
                return new System.ServiceModel.WSHttpBinding();
            }
            if (configurationElement is WSFederationHttpBindingElement)
            {
                return new System.ServiceModel.WSFederationHttpBinding();
            }
            if (configurationElement is MexTcpBindingElement)
            {
                // A mexTcpBinding element becomes a custom binding holding only a TCP transport
                // element.
                System.ServiceModel.Channels.BindingElement bindingElement  = new System.ServiceModel.Channels.TcpTransportBindingElement();
                return new System.ServiceModel.Channels.CustomBinding(bindingElement);
            }

            // Unrecognised element types give null, and ReadEndPointConfig then configures its
            // default binding instance instead.
            return null;
        }
    }
}
