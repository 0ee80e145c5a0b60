/*
 * The product domain's own model: node ids (copied by type name to and from the WCF
 * SeldeVan.Waf.Services.Common node ids), codes and parameters read from the product, its
 * nodes with hardware/software/data components, the product, its user and time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain
{
    [DataContract]
    [KnownType(typeof(Tea2NodeId))]
    [KnownType(typeof(Tea2PlusNodeId))]
    public class NodeId
    {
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
    public class NodeName
    {
        [DataMember]
        public string Family { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Position { get; set; }
    }

    /// <summary>
    /// A parameter code to read, and the node it is read from (null: any node).
    /// </summary>
    [DataContract]
    public class Code
    {
        public Code(string id, NodeId node)
        {
            Id = id;
            Node = node;
        }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public NodeId Node { get; set; }

        /// <summary>
        /// The MID of a TEA2 node, else null.
        /// </summary>
        public string MID
        {
            get
            {
                var tea2 = Node as Tea2NodeId;
                return tea2 != null ? tea2.Mid : null;
            }
        }
    }

    public class Error
    {
        public string Description { get; set; }
        public int ErrorCode { get; set; }
        public string Source { get; set; }
        public Error InnerError { get; set; }
    }

    public class Parameter
    {
        public string Code { get; set; }
        public string ValueAsXml { get; set; }
        public string MetadataAsXml { get; set; }
        public string GlobalDataAsXml { get; set; }
        public NodeId Node { get; set; }
        public ParameterType Type { get; set; }
        public Error Error { get; set; }
    }

    public class ProductHardware
    {
        public ProductHardware(string revision, string partNumber, string module, string serialNumber, string description, string caption)
        {
            Revision = revision;
            PartNumber = partNumber;
            Module = module;
            SerialNumber = serialNumber;
            Description = description;
            Caption = caption;
        }

        public string Revision { get; private set; }
        public string PartNumber { get; private set; }
        public string Module { get; private set; }
        public string SerialNumber { get; private set; }
        public string Description { get; private set; }
        public string Caption { get; private set; }
    }

    public class ProductSoftware
    {
        public ProductSoftware(string revision, string partNumber, string module, string caption)
        {
            Revision = revision;
            PartNumber = partNumber;
            Module = module;
            Caption = caption;
        }

        public string Revision { get; private set; }
        public string PartNumber { get; private set; }
        public string Module { get; private set; }
        public string Caption { get; private set; }
    }

    public class ProductData
    {
        public ProductData(string revision, string partNumber, string module, string caption)
        {
            Revision = revision;
            PartNumber = partNumber;
            Module = module;
            Caption = caption;
        }

        public string Revision { get; private set; }
        public string PartNumber { get; private set; }
        public string Module { get; private set; }
        public string Caption { get; private set; }
    }

    public class ProductNode
    {
        public NodeId NodeId { get; set; }
        public DateTime Timestamp { get; set; }
        public List<ProductHardware> HardwareList { get; set; }
        public List<ProductSoftware> SoftwareList { get; set; }
        public List<ProductData> DataList { get; set; }
    }

    public class LPDProduct
    {
        public string ChassisSeries { get; set; }
        public string ChassisNumber { get; set; }
        public string ProductId { get; set; }
        public string VIN { get; set; }
        public List<ProductNode> PhysicalProductNodes { get; set; }
        public bool IsMixedArchitecture { get; set; }
        public Common.ArchitectureType Architecture { get; set; }
        public SeldeVan.Waf.ProductService.Services.EmissionLevel EmissionLevel { get; set; }

        /// <summary>The product's emission level is the one a mandatory filter rule names (FilterRule).</summary>
        public bool IsUS13 { get { return IsEmissionLevel(SeldeVan.Waf.LoggedProductData.Common.FilterRule.US13); } }
        public bool IsUS14 { get { return IsEmissionLevel(SeldeVan.Waf.LoggedProductData.Common.FilterRule.US14); } }
        public bool IsEURO6 { get { return IsEmissionLevel(SeldeVan.Waf.LoggedProductData.Common.FilterRule.EURO6); } }

        private bool IsEmissionLevel(SeldeVan.Waf.LoggedProductData.Common.FilterRule rule)
        {
            return EmissionLevel != null && string.Equals(EmissionLevel.Code, rule.ToString(), StringComparison.OrdinalIgnoreCase);
        }
    }

    public class ProductUser
    {
        public ProductUser(string userId, string dealerId, string clientId, string language)
        {
            UserId = userId;
            DealerId = dealerId;
            ClientId = clientId;
            Language = language;
        }

        public string UserId { get; private set; }
        public string DealerId { get; private set; }
        public string ClientId { get; private set; }
        public string Language { get; private set; }
    }

    public class ProductTimeData
    {
        public DateTime ProductTime { get; set; }
        public double EngineHours { get; set; }
    }

    /// <summary>
    /// What the readout worker thread is asked to read.
    /// </summary>
    public class WorkerRequestData
    {
        public List<Code> Codes { get; set; }
        public string ProductId { get; set; }
        public string FilterId { get; set; }
        public List<NodeId> nodeList { get; set; }
        public bool UseExcludeFilter { get; set; }
        public Common.RequestPriorityType prio { get; set; }
        public bool level { get; set; }
        public int LockTimeout { get; set; }
    }

    public class MovementRequestData
    {
        public string EngineHours { get; set; }
        public LATDomain.Common.ReadoutVersion Version { get; set; }
    }

    public class Interruption
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string InterruptionType { get; set; }
    }

    public class ReadoutStatistics
    {
        public ReadoutStatistics()
        {
            Interruptions = new List<Interruption>();
        }

        public string FilterId { get; set; }
        public string ReadoutCategory { get; set; }
        public List<Interruption> Interruptions { get; set; }
        public bool ReadoutComplete { get; set; }
        public TimeSpan ReadTime { get; set; }
    }

    public class StateEventArgs : System.EventArgs
    {
        public StateEventArgs(SeldeVan.Waf.LoggedProductData.Common.SubscribableStatus readState, List<Parameter> parameterList, List<Code> codesLeft, ReadoutStatistics statistics)
        {
            ReadState = readState;
            ParameterList = parameterList;
            CodesLeft = codesLeft;
            Statistics = statistics;
        }

        public SeldeVan.Waf.LoggedProductData.Common.SubscribableStatus ReadState { get; private set; }
        public List<Parameter> ParameterList { get; private set; }
        public List<Code> CodesLeft { get; private set; }
        public ReadoutStatistics Statistics { get; set; }
    }

    public class ProgressEventArgs : System.EventArgs
    {
        public ProgressEventArgs(int readProgress)
        {
            ReadProgress = readProgress;
        }

        public int ReadProgress { get; private set; }
    }

    public class MovementEventArgs : System.EventArgs
    {
    }

    public class FilterReadoutCompletedEventArgs : System.EventArgs
    {
    }
}

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.EventArgs
{
}

namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Readout
{
}
