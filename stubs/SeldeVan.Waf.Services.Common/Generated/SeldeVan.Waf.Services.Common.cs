// Stand-in for the WCF data contracts in namespace SeldeVan.Waf.Services.Common (the product service and the WAF services'
// common types, outside this repository): only the members the callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Services.Common
{
    [DataContract]
    public class ChassisId
    {
        [DataMember]
        public string ChassisSeries { get; set; }
        [DataMember]
        public string ChassisNumber { get; set; }

        /// <summary>"series number", the text SeldeVan.Waf.Common.ChassisId parses back.</summary>
        public override string ToString()
        {
            return ChassisSeries + " " + ChassisNumber;
        }
    }

    [DataContract]
    public class ProductId
    {
        [DataMember]
        public ChassisId ChassisId { get; set; }
        [DataMember]
        public string Vin { get; set; }
    }

    [DataContract]
    [KnownType("KnownTypes")]
    public abstract class NodeId
    {

        private static IEnumerable<Type> KnownTypes()
        {
            return typeof(NodeId).Assembly.GetTypes().Where(t => t != typeof(NodeId) && typeof(NodeId).IsAssignableFrom(t) && !t.IsGenericTypeDefinition);
        }
    }

    [DataContract]
    public class Tea2NodeId : NodeId
    {
        [DataMember]
        public string Mid { get; set; }
    }

    [DataContract]
    public class Tea2PlusNodeId : NodeId
    {
        [DataMember]
        public NodeName NodeName { get; set; }
    }

    [DataContract]
    public class J1939NodeId : Tea2NodeId
    {

    }

    [DataContract]
    public class J1587NodeId : Tea2NodeId
    {

    }

    [DataContract]
    public class NodeName
    {
        [DataMember]
        public string Family { get; set; }
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public string Position { get; set; }

        public override string ToString()
        {
            return Family + "." + Type + "." + Position;
        }
    }

    [DataContract]
    public enum ArchitectureType
    {
        [EnumMember] Unknown,
        [EnumMember] Old,
        [EnumMember] OldType,
        [EnumMember] TEA,
        [EnumMember] TEA2,
        [EnumMember] TEA2Plus,
        // The same architectures as TEA/TEA2/TEA2Plus under the names other callers give them (sent under the names above).
        Tea = TEA,
        Tea2 = TEA2,
        Tea2Plus = TEA2Plus,
        [EnumMember] Tea2Bus,
        [EnumMember] CEM,
        [EnumMember] CEM16,
        [EnumMember] CEA,
        [EnumMember] CEB,
        [EnumMember] EE,
        [EnumMember] Other,
        [EnumMember] SPA,
        [EnumMember] Compact,
        [EnumMember] Hybrid,
        [EnumMember] Legacy,
        [EnumMember] Mixed,
        [EnumMember] CAN,
        [EnumMember] Amazon,
        [EnumMember] MultiplexNode,
        [EnumMember] Subnet,
        [EnumMember] TeaType,
        [EnumMember] Tea2Type,
        [EnumMember] Tea2MixedElectricalSystemType
    }

    [DataContract]
    public enum ChassisType
    {
        [EnumMember] Unknown,
        [EnumMember] Normal,
        [EnumMember] Design,
        [EnumMember] Development,
        // The same chassis types under the names other callers give them (sent, and named by ToString, as above).
        NormalChassis = Normal,
        DesignChassis = Design,
        DevelopmentChassis = Development
    }
}
