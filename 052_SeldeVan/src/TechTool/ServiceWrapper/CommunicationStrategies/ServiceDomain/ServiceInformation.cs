/*
 * One service endpoint entry: the interface and method it serves, URL, timeout, binding names, and
 * Priority, where lower wins among matches.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain
{
    using System;

    public class ServiceInformation
    {
        public string Url { get; set; }

        public string Interface { get; set; }

        public string Method { get; set; }

        public TimeSpan Timeout { get; set; }

        public string BindingConfigurationName { get; set; }

        public string BindingName { get; set; }

        public int Priority { get; set; }
    }
}
