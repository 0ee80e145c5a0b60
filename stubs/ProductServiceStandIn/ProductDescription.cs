// Stand-in for the product service's knowledge of the vehicle: read from the product description file the stand-in
// is started with (see SampleProduct.xml for the format). The file gives the adapter, the product with its nodes
// (physical and central data), parameters, faults and the installed databases; the service computes its answers
// from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace ProductServiceStandIn
{
    public sealed class ProductDescription
    {
        public AdapterDescription Adapter { get; private set; }
        public List<AdapterDescription> Adapters { get; private set; }
        public ProductData Product { get; private set; }
        public List<DatabaseDescription> Databases { get; private set; }
        public List<LibraryInformation> Libraries { get; private set; }

        public static ProductDescription Load(string path)
        {
            return Parse(XDocument.Load(path).Root);
        }

        public static ProductDescription Parse(XElement root)
        {
            var adapter = root.Element("Adapter");
            var product = root.Element("Product");
            return new ProductDescription
            {
                Adapter = adapter == null ? null : AdapterDescription.Parse(adapter),
                Adapters = root.Elements("Adapters").Elements("Adapter").Select(AdapterDescription.Parse).ToList(),
                Product = product == null ? null : ProductData.Parse(product),
                Databases = root.Elements("Database").Select(d => new DatabaseDescription
                {
                    Variant = Enum<DatabaseVariant>(d.Attribute("Variant"), DatabaseVariant.Apci),
                    Type = Enum<DatabaseType>(d.Attribute("Type"), DatabaseType.Aftermarket),
                    Version = (string)d.Attribute("Version"),
                    LastUpdate = (DateTime?)d.Attribute("LastUpdate") ?? DateTime.MinValue,
                    Password = (string)d.Attribute("Password"),
                }).ToList(),
                Libraries = root.Elements("Library").Select(l => new LibraryInformation { Name = (string)l.Attribute("Name"), Version = (string)l.Attribute("Version") }).ToList(),
            };
        }

        internal static T Enum<T>(XAttribute attribute, T fallback) where T : struct
        {
            return attribute == null ? fallback : (T)System.Enum.Parse(typeof(T), attribute.Value, true);
        }
    }

    public sealed class AdapterDescription
    {
        public string Id { get; set; }
        public string VendorName { get; set; }
        public string VendorDll { get; set; }
        public bool IsProductConnected { get; set; }
        public ConnectionMode ConnectionMode { get; set; }
        public List<DeviceInformation> Devices { get; set; }
        public string FirmwareVersion { get; set; }
        public List<UwaDescription> Uwas { get; set; }

        internal static AdapterDescription Parse(XElement adapter)
        {
            return new AdapterDescription
            {
                Id = (string)adapter.Attribute("Id"),
                VendorName = (string)adapter.Attribute("VendorName"),
                VendorDll = (string)adapter.Attribute("VendorDll"),
                IsProductConnected = (bool?)adapter.Attribute("IsProductConnected") ?? false,
                ConnectionMode = ProductDescription.Enum<ConnectionMode>(adapter.Attribute("ConnectionMode"), ConnectionMode.Auto),
                Devices = adapter.Elements("Device").Select(d => new DeviceInformation
                {
                    DeviceId = (short)(int)d.Attribute("Id"),
                    DeviceName = (string)d.Attribute("Name"),
                    Description = (string)d.Attribute("Description"),
                    PortNumber = (string)d.Attribute("Port"),
                    MultiCanSupport = ProductDescription.Enum<MultiChannelSupport>(d.Attribute("MultiCanSupport"), MultiChannelSupport.NotSupported),
                    Protocols = ((string)d.Attribute("Protocols") ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => (Protocol)System.Enum.Parse(typeof(Protocol), x, true)).ToList(),
                }).ToList(),
                FirmwareVersion = (string)adapter.Attribute("Firmware"),
                Uwas = adapter.Elements("Uwa").Select(UwaDescription.Parse).ToList(),
            };
        }
    }

    /// <summary>A wireless adapter (UWA) behind a driver: its information, its stored WLAN setting and its faults.</summary>
    public sealed class UwaDescription
    {
        public UwaInformation Information { get; set; }
        public double SignalStrength { get; set; }
        public UwaWlanSetting Setting { get; set; }
        public List<AdapterFault> Faults { get; set; }

        internal static UwaDescription Parse(XElement u)
        {
            var serialNumber = (string)u.Attribute("SerialNumber");
            var adHoc = u.Element("AdHoc");
            var infra = u.Element("Infra");
            return new UwaDescription
            {
                Information = new UwaInformation
                {
                    SerialNumber = serialNumber,
                    MacAddress = (string)u.Attribute("MacAddress"),
                    SdMemorySpace = (string)u.Attribute("SdMemorySpace"),
                    HardwareVersion = u.Attribute("HardwareVersion") == null ? null : new Version((string)u.Attribute("HardwareVersion")),
                    SoftwareVersion = u.Attribute("SoftwareVersion") == null ? null : new Version((string)u.Attribute("SoftwareVersion")),
                },
                SignalStrength = (double?)u.Attribute("SignalStrength") ?? 0,
                Setting = new UwaWlanSetting
                {
                    SerialNumber = serialNumber,
                    NickName = (string)u.Attribute("NickName"),
                    CommunicationMode = ProductDescription.Enum(u.Attribute("CommunicationMode"), WlanMode.UsbOnly),
                    AdHocWlanSetting = adHoc == null ? null : new AdHocWlanSetting
                    {
                        Ssid = (string)adHoc.Attribute("Ssid"),
                        Channel = (byte)((int?)adHoc.Attribute("Channel") ?? 0),
                        IpNumber = Ip(adHoc.Attribute("IpNumber")),
                        NetMask = Ip(adHoc.Attribute("NetMask")),
                        HostIpNumber = Ip(adHoc.Attribute("HostIpNumber")),
                    },
                    InfraWlanSetting = infra == null ? null : new InfraWlanSetting
                    {
                        Ssid = (string)infra.Attribute("Ssid"),
                        IpNumber = Ip(infra.Attribute("IpNumber")),
                        NetMask = Ip(infra.Attribute("NetMask")),
                        Gateway = Ip(infra.Attribute("Gateway")),
                        AuthMode = ProductDescription.Enum(infra.Attribute("AuthMode"), WlanSecurityLevel.No),
                        AuthUser = (string)infra.Attribute("AuthUser"),
                        AuthPass = (string)infra.Attribute("AuthPass"),
                        PreSharedKey = (string)infra.Attribute("PreSharedKey"),
                        WepKey = new byte[0],
                    },
                },
                Faults = u.Elements("Fault").Select(f => new AdapterFault
                {
                    FaultCodeId = (string)f.Attribute("Id"),
                    State = ProductDescription.Enum(f.Attribute("State"), AdapterFaultState.Active),
                    Description = (string)f.Attribute("Description"),
                }).ToList(),
            };
        }

        private static System.Net.IPAddress Ip(XAttribute attribute)
        {
            return attribute == null ? null : System.Net.IPAddress.Parse(attribute.Value);
        }
    }

    public sealed class DatabaseDescription
    {
        public DatabaseVariant Variant { get; set; }
        public DatabaseType Type { get; set; }
        public string Version { get; set; }
        public DateTime LastUpdate { get; set; }
        public string Password { get; set; }
    }

    /// <summary>The product as the file describes it; node ids are built once so that requests can be matched to them.</summary>
    public sealed class ProductData
    {
        public ProductIdentifierValues Identifier { get; set; }
        public ModelIdentifierValues Model { get; set; }
        public ChassisType ChassisType { get; set; }
        public string EmissionLevelCode { get; set; }
        public string EmissionLevelCaption { get; set; }
        public double EngineHours { get; set; }
        public double VehicleTimeOffsetMinutes { get; set; }
        public double MileageKm { get; set; }
        public string BatteryLevel { get; set; }
        public List<NodeData> Nodes { get; set; }
        public List<ParameterData> Parameters { get; set; }

        internal static ProductData Parse(XElement p)
        {
            var data = new ProductData
            {
                Identifier = new ProductIdentifierValues
                {
                    ProductId = (string)p.Attribute("ProductId"),
                    VIN = (string)p.Attribute("VIN"),
                    RegNumber = (string)p.Attribute("RegNumber"),
                    ChassisId = p.Attribute("ChassisSeries") == null ? null : new ChassisId { ChassisSeries = (string)p.Attribute("ChassisSeries"), ChassisNumber = (string)p.Attribute("ChassisNumber") },
                },
                Model = new ModelIdentifierValues
                {
                    BusinessArea = (string)p.Attribute("BusinessArea"),
                    CompanyCode = (string)p.Attribute("CompanyCode"),
                    MachineType = (string)p.Attribute("MachineType"),
                    Model = (string)p.Attribute("Model"),
                    ElectricalSystem = ProductDescription.Enum(p.Attribute("ElectricalSystem"), ArchitectureType.Unknown),
                    MixedElectricalSystem = (bool?)p.Attribute("MixedElectricalSystem") ?? false,
                },
                ChassisType = ProductDescription.Enum(p.Attribute("ChassisType"), ChassisType.Unknown),
                EmissionLevelCode = (string)p.Attribute("EmissionLevel"),
                EmissionLevelCaption = (string)p.Attribute("EmissionLevelCaption"),
                EngineHours = (double?)p.Attribute("EngineHours") ?? 0,
                VehicleTimeOffsetMinutes = (double?)p.Attribute("VehicleTimeOffsetMinutes") ?? 0,
                MileageKm = (double?)p.Attribute("MileageKm") ?? 0,
                BatteryLevel = (string)p.Attribute("BatteryLevel"),
            };
            data.Nodes = p.Elements("Node").Select(NodeData.Parse).ToList();
            var groupDescriptions = p.Elements("ParameterGroup").Where(g => g.Attribute("Description") != null).ToDictionary(g => (string)g.Attribute("Id"), g => (string)g.Attribute("Description"));
            data.Parameters = p.Elements("Parameter").Select(e => ParameterData.Parse(e, data.Nodes, groupDescriptions)).ToList();
            return data;
        }

        public NodeData FindNode(NodeId id)
        {
            return Nodes.FirstOrDefault(n => NodeData.SameNode(n.NodeId, id));
        }
    }

    public sealed class NodeData
    {
        public string Key { get; set; }
        public NodeId NodeId { get; set; }
        public Protocol Protocol { get; set; }
        public ArchitectureType Architecture { get; set; }
        public string Caption { get; set; }
        public string PhysicalAddress { get; set; }
        public bool Present { get; set; }
        public XElement Physical { get; set; }
        public XElement Central { get; set; }
        public List<FaultData> Faults { get; set; }

        internal static NodeData Parse(XElement n)
        {
            var architecture = ProductDescription.Enum(n.Attribute("Architecture"), ArchitectureType.Unknown);
            NodeId id;
            switch (((string)n.Attribute("IdType") ?? architecture.ToString()).ToUpperInvariant())
            {
                case "TEA2PLUS":
                    id = new Tea2PlusNodeId { NodeName = new NodeName { Family = (string)n.Attribute("Family"), Type = (string)n.Attribute("Type"), Position = (string)n.Attribute("Position") } };
                    break;
                case "J1939":
                    id = new J1939NodeId { Mid = (string)n.Attribute("Mid") };
                    break;
                case "J1587":
                    id = new J1587NodeId { Mid = (string)n.Attribute("Mid") };
                    break;
                default:
                    id = new Tea2NodeId { Mid = (string)n.Attribute("Mid") };
                    break;
            }
            return new NodeData
            {
                Key = (string)n.Attribute("Key"),
                NodeId = id,
                Protocol = ProductDescription.Enum(n.Attribute("Protocol"), Protocol.Unknown),
                Architecture = architecture,
                Caption = (string)n.Attribute("Caption"),
                PhysicalAddress = (string)n.Attribute("PhysicalAddress"),
                Present = (bool?)n.Attribute("Present") ?? true,
                Physical = n,
                Central = n.Element("Central"),
                Faults = n.Elements("Fault").Select(f => new FaultData { Status = (string)f.Attribute("Status") }).ToList(),
            };
        }

        public static bool SameNode(NodeId a, NodeId b)
        {
            if (a == null || b == null || a.GetType() != b.GetType())
            {
                return false;
            }
            var tea2Plus = a as Tea2PlusNodeId;
            if (tea2Plus != null)
            {
                var other = ((Tea2PlusNodeId)b).NodeName;
                return other != null && tea2Plus.NodeName.Family == other.Family && tea2Plus.NodeName.Type == other.Type && tea2Plus.NodeName.Position == other.Position;
            }
            return Mid(a) == Mid(b);
        }

        public static string Mid(NodeId id)
        {
            var tea2 = id as Tea2NodeId;
            return tea2 != null ? tea2.Mid : null;
        }
    }

    public sealed class FaultData
    {
        public string Status { get; set; }
    }

    /// <summary>
    /// A parameter as the file gives it: Kind (Scalar, the default, String or Bool; a parameter with Member children is a
    /// struct of them, each given like a parameter), Unit/Min/Max/Decimals for scalars, Access (Hidden, ReadOnly, the
    /// default, or ReadWrite) and Value. The service hands it out as the APCI+ library reads it: metadata, global data
    /// and value XML of a TEA2+ parameter when its first node is a TEA2+ node, else of a TEA2 parameter.
    /// </summary>
    public sealed class ParameterData
    {
        public string Code { get; set; }
        public List<string> Groups { get; set; }
        /// <summary>Each of its groups' description: the one its ParameterGroup element gives, else the group's name.</summary>
        public Dictionary<string, string> GroupDescriptions { get; set; }
        public string Caption { get; set; }
        public string Access { get; set; }
        public ParameterType Type { get; set; }
        public List<NodeData> SourceNodes { get; set; }
        public XElement Definition { get; set; }
        public XElement Value { get; set; }

        internal static ParameterData Parse(XElement e, List<NodeData> nodes, Dictionary<string, string> groupDescriptions)
        {
            var nodeKeys = ((string)e.Attribute("Nodes") ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            var groups = ((string)e.Attribute("Groups") ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            return new ParameterData
            {
                Code = (string)e.Attribute("Code"),
                Groups = groups,
                GroupDescriptions = groups.Distinct().ToDictionary(g => g, g => groupDescriptions.ContainsKey(g) ? groupDescriptions[g] : g),
                Caption = (string)e.Attribute("Caption"),
                Access = (string)e.Attribute("Access") ?? "ReadOnly",
                Type = ProductDescription.Enum(e.Attribute("Type"), ParameterType.Product),
                SourceNodes = nodes.Where(n => nodeKeys.Contains(n.Key)).ToList(),
                Definition = DefinitionOf(e),
                Value = ValueOf(e),
            };
        }

        private static XElement DefinitionOf(XElement e)
        {
            if (e.Elements("Member").Any())
            {
                return new XElement("Struct", e.Elements("Member").Select(m => new XElement("Member", m.Attribute("Identifier"), m.Attribute("Caption"), DefinitionOf(m))));
            }
            var definition = new XElement((string)e.Attribute("Kind") ?? "Scalar", new[] { "Unit", "Min", "Max", "Decimals", "MaxBytes" }.Select(a => e.Attribute(a)).Where(a => a != null));
            if (definition.Name == "Scalar" && string.IsNullOrEmpty((string)definition.Attribute("Unit")))
            {
                // a scalar without unit has the APCI+ "no unit" (unit 0 of dimension 0) of the global data
                definition.SetAttributeValue("Unit", null);
                definition.SetAttributeValue("UnitId", NoUnit.Attribute("Id").Value);
            }
            return definition;
        }

        private static readonly XElement NoUnit = new XElement("Unit", new XAttribute("Id", "0"), new XAttribute("Caption", "-"), new XAttribute("Dimension", "0"));

        private static XElement ValueOf(XElement e)
        {
            if (e.Elements("Member").Any())
            {
                return new XElement("Struct", e.Elements("Member").Where(m => ValueOf(m) != null).Select(m => new XElement("Member", m.Attribute("Identifier"), ValueOf(m))));
            }
            return e.Attribute("Value") == null ? null : new XElement((string)e.Attribute("Kind") ?? "Scalar", (string)e.Attribute("Value"));
        }

        private string Architecture
        {
            get { return SourceNodes.Count > 0 && SourceNodes[0].NodeId is Tea2PlusNodeId ? "Tea2Plus" : "Tea2"; }
        }

        /// <summary>The parameter's value as the service hands it out (an empty value element when it has none).</summary>
        public string ValueAsXml
        {
            get { return new XElement(Architecture + "ParameterValue", Value).ToString(SaveOptions.DisableFormatting); }
        }

        public string GlobalDataAsXml
        {
            get { return new XElement(Architecture + "GlobalData", NoUnit).ToString(SaveOptions.DisableFormatting); }
        }

        public string MetadataAsXml
        {
            get
            {
                var metadata = new XElement(Architecture + "ParameterMetadata", new XAttribute("Code", Code), new XAttribute("Caption", Caption ?? Code), new XAttribute("AccessMode", Access));
                if (Architecture == "Tea2Plus")
                {
                    metadata.Add(new XAttribute("PresentationFlags", Access == "ReadWrite" ? "EcuView, ReadWrite" : Access == "ReadOnly" ? "EcuView" : "None"));
                    metadata.Add(Groups.Select(g => new XElement("Group", new XAttribute("Id", g), new XAttribute("Type", "ParameterGroup"), new XAttribute("Caption", GroupDescriptions[g]))));
                }
                metadata.Add(Definition);
                return metadata.ToString(SaveOptions.DisableFormatting);
            }
        }

        /// <summary>
        /// Takes a written value (value XML as the service hands it out, or a value element's plain text) if it fits the
        /// parameter: writable, of its kind and, for a scalar, within its limits. Returns why not, or null.
        /// </summary>
        public string Write(string valueXml)
        {
            if (Access != "ReadWrite")
            {
                return string.Format("Parameter {0} is not writable.", Code);
            }
            var root = XElement.Parse(valueXml);
            var value = root.Elements().FirstOrDefault() ?? new XElement(Definition.Name, root.Value);
            if (value.Name != Definition.Name)
            {
                return string.Format("Parameter {0} takes a {1} value, not {2}.", Code, Definition.Name, value.Name);
            }
            if (value.Name == "Scalar")
            {
                double number;
                if (!double.TryParse(value.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                    || number < ((double?)Definition.Attribute("Min") ?? double.MinValue) || number > ((double?)Definition.Attribute("Max") ?? double.MaxValue))
                {
                    return string.Format("The value {0} of parameter {1} is outside its limits.", value.Value, Code);
                }
            }
            Value = value;
            return null;
        }
    }
}
