// Stand-in for the local broker's service registry: the service endpoints a program's config file declares in
// system.serviceModel/services (this stand-in's own config and the configs it names, such as the project's service
// host's), as the directory service answers them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BafServicesStandIn
{
    public class ServiceEndpointEntry
    {
        public string ServiceName;
        public string Contract;
        public string Address;
        public string BindingName;
        public string BindingConfigurationName;

        /// <summary>The endpoint kind ClientEndpointHelper files the address under: basicHttpBinding gives basicHttpEndpoint.</summary>
        public string EndpointKind
        {
            get
            {
                return BindingName.EndsWith("Binding", StringComparison.Ordinal)
                    ? BindingName.Substring(0, BindingName.Length - "Binding".Length) + "Endpoint"
                    : BindingName;
            }
        }
    }

    public static class ServiceConfig
    {
        /// <summary>The endpoints of the services in a config file; a relative endpoint address is taken against the
        /// service's base address of the same scheme.</summary>
        public static List<ServiceEndpointEntry> Read(string configFile)
        {
            var entries = new List<ServiceEndpointEntry>();
            XElement services = XDocument.Load(configFile).Root.Element("system.serviceModel")?.Element("services");
            if (services == null)
            {
                return entries;
            }

            foreach (XElement service in services.Elements("service"))
            {
                var baseAddresses = service.Elements("host").Elements("baseAddresses").Elements("add")
                    .Select(a => new Uri((string)a.Attribute("baseAddress"))).ToList();

                foreach (XElement endpoint in service.Elements("endpoint"))
                {
                    string binding = (string)endpoint.Attribute("binding") ?? "";
                    string address = (string)endpoint.Attribute("address") ?? "";
                    Uri uri;
                    if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
                    {
                        Uri baseAddress = baseAddresses.FirstOrDefault(b => b.Scheme == SchemeOf(binding));
                        if (baseAddress == null)
                        {
                            continue;
                        }
                        uri = new Uri(new Uri(baseAddress.AbsoluteUri.TrimEnd('/') + "/"), address);
                    }

                    entries.Add(new ServiceEndpointEntry
                    {
                        ServiceName = (string)service.Attribute("name"),
                        Contract = (string)endpoint.Attribute("contract"),
                        Address = uri.AbsoluteUri,
                        BindingName = binding,
                        BindingConfigurationName = (string)endpoint.Attribute("bindingConfiguration") ?? ""
                    });
                }
            }
            return entries;
        }

        /// <summary>This program's config file and the configs its DirectoryConfigFiles setting names (paths relative to
        /// the program's folder); a named file that does not exist (its program not built) is left out.</summary>
        public static IEnumerable<string> DirectoryConfigFiles(string ownConfigFile, string otherConfigFiles)
        {
            yield return ownConfigFile;
            foreach (string file in (otherConfigFiles ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string path = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    file.Trim().Replace('\\', Path.DirectorySeparatorChar)));
                if (File.Exists(path))
                {
                    yield return path;
                }
            }
        }

        private static string SchemeOf(string binding)
        {
            switch (binding)
            {
                case "netTcpBinding":
                    return "net.tcp";
                case "netNamedPipeBinding":
                    return "net.pipe";
                default:
                    return "http";
            }
        }
    }
}
