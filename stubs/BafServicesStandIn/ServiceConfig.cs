// Stand-in for the local broker's service registry: the service endpoints a program's config file declares in
// system.serviceModel/services (this stand-in's own config and the configs it names, such as the project's service
// host's), as the directory service answers them: with the operations of each endpoint's contract, its binding
// configuration (an endpoint that names none has the binding's own name, e.g. "BasicHttpBinding") and send timeout.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
        public TimeSpan Timeout;
        /// <summary>The operations of the contract; empty when its assembly is not found.</summary>
        public List<string> Operations;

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
            XElement serviceModel = XDocument.Load(configFile).Root.Element("system.serviceModel");
            XElement services = serviceModel?.Element("services");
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

                    string bindingConfiguration = (string)endpoint.Attribute("bindingConfiguration");
                    string sendTimeout = (string)serviceModel.Elements("bindings").Elements(binding).Elements("binding")
                        .Where(b => (string)b.Attribute("name") == bindingConfiguration).Attributes("sendTimeout").FirstOrDefault();
                    entries.Add(new ServiceEndpointEntry
                    {
                        ServiceName = (string)service.Attribute("name"),
                        Contract = (string)endpoint.Attribute("contract"),
                        Address = uri.AbsoluteUri,
                        BindingName = binding,
                        BindingConfigurationName = string.IsNullOrEmpty(bindingConfiguration) && binding.Length > 0
                            ? char.ToUpperInvariant(binding[0]) + binding.Substring(1) : bindingConfiguration ?? "",
                        Timeout = sendTimeout == null ? TimeSpan.FromMinutes(1) : TimeSpan.Parse(sendTimeout),
                        Operations = Operations((string)endpoint.Attribute("contract"), Path.GetDirectoryName(Path.GetFullPath(configFile)))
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

        /// <summary>The operations of a contract (its own and inherited ones), from the loaded assemblies or from an
        /// assembly named after its namespace (or a part of it) beside the config that lists it or beside this program; none
        /// (one entry without an operation) when it is not found there.</summary>
        public static List<string> Operations(string contract, string folder)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(contract, false)).FirstOrDefault(t => t != null);
            for (string name = contract ?? ""; type == null && name.Contains("."); )
            {
                name = name.Substring(0, name.LastIndexOf('.'));
                foreach (string path in new[] { folder, AppDomain.CurrentDomain.BaseDirectory }.Select(d => Path.Combine(d, name + ".dll")))
                {
                    try
                    {
                        type = type ?? (File.Exists(path) ? Assembly.LoadFrom(path).GetType(contract, false) : null);
                    }
                    catch (Exception ex) when (ex is BadImageFormatException || ex is FileLoadException || ex is TypeLoadException)
                    {
                        // not a loadable assembly here: the endpoint is listed without operations
                    }
                }
            }
            return type == null
                ? new List<string>()
                : new[] { type }.Concat(type.GetInterfaces()).SelectMany(i => i.GetMethods()).Select(m => m.Name).Distinct().ToList();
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
