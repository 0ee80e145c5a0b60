/*
 * Node turns a service logical node into a domain node. It stores the node identifier as a
 * NodeName, maps the service protocol onto the domain enum, and wraps the physical and central
 * parts when they are present. It then works out IsVendorNode, which depends on the physical
 * part's architecture and brand. The captions fall back from the central part, to the physical
 * part, to the verbose identifier.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using System;
    using SeldeVan.Waf.BusinessRules;
    using Service = global::SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// Node implementation
    /// </summary>
    public class Node : INode
    {
        public Node(Service.LogicalNode node)
        {
            this.NodeName = new NodeName(node.NodeId);
            // ConvertProtocol throws ArgumentOutOfRangeException for any value outside its six
            // cases, so construction fails on such input.
            this.Protocol = this.ConvertProtocol(node.Protocol);

            if (node.PhysicalNode != null)
            {
                this.PhysicalNode = new PhysicalNode(node.PhysicalNode);
                // This must run after PhysicalNode is assigned, because GetVendorNodeStatus reads
                // this.PhysicalNode and would otherwise return false. When there is no physical
                // part, IsVendorNode keeps its default of false.
                this.IsVendorNode = GetVendorNodeStatus(node);
            }

            if (node.CentralNode != null)
            {
                this.CentralNode = new CentralNode(node.CentralNode);
                // A central part sets the flag to false, overriding whatever the physical part
                // produced, whatever the brand.
                this.IsVendorNode = false;
            }
        }

        public INodeName NodeName { get; private set; }

        public ICentralNode CentralNode { get; set; }
        
        public IPhysicalNode PhysicalNode { get; set; }

        public INodeMismatch Mismatch { get; set; }

        public Domains.ProductDomain.Protocol Protocol { get; set; }

        public bool IsVendorNode { get; set; }

        private bool IsVendorBrand(string brand)
        {
            // A null or empty brand counts as vendor. Only the two exact strings give false, and
            // the comparison is case-sensitive, so "volvo" returns true.
            bool isVendorBrand = true;
            if (!string.IsNullOrEmpty(brand))
            {
                if (brand == "VOLVO")
                {
                    isVendorBrand = false;
                }
                else if (brand == "MACK4")
                {
                    isVendorBrand = false;
                }
            }

            return isVendorBrand;
        }

        private bool GetVendorNodeStatus(Service.LogicalNode node)
        {
            // The brand is consulted only for Tea2. Tea2Plus, Tea, Old, Unknown and a null
            // architecture all yield false. The cast to Service.Node throws InvalidCastException
            // if the physical node is not of that type.
            if ((node.PhysicalNode != null && this.PhysicalNode != null) && (this.PhysicalNode.ElectricalArchitecture != null))
            {
                if (this.PhysicalNode.ElectricalArchitecture.Architecture == Domains.ProductProfileDomain.ElectricalArchitecture.Type.Tea2)
                {
                    return this.IsVendorBrand(((Service.Node)node.PhysicalNode).Brand);
                }
                else if (this.PhysicalNode.ElectricalArchitecture.Architecture == Domains.ProductProfileDomain.ElectricalArchitecture.Type.Unknown)
                {
                    return false;
                }
                else
                {
                    return false;
                }
            }

            return false;
        }

        public string DefaultCaption
        {
            get
            {
                // A central caption is used only when it is non-empty; otherwise the physical
                // caption is tried.
                if (this.CentralNode != null && !string.IsNullOrEmpty(this.CentralNode.DefaultCaption))
                {
                    return this.CentralNode.DefaultCaption;
                }

                if (this.PhysicalNode != null && !string.IsNullOrEmpty(this.PhysicalNode.DefaultCaption))
                {
                    return this.PhysicalNode.DefaultCaption;
                }

                return this.NodeName.VerboseIdentifier;
            }
        }

        public string DefaultShortName
        {
            get
            {
                // Unlike DefaultCaption, a present central part always wins here, even if its
                // NodeDescription is null or empty.
                if (this.CentralNode != null)
                {
                    return this.CentralNode.NodeDescription;
                }
                else if (this.PhysicalNode != null)
                {
                    return this.PhysicalNode.NodeDescription;
                }
                else
                {
                    return this.NodeName.VerboseIdentifier;
                }
            }
        }

        private Domains.ProductDomain.Protocol ConvertProtocol(Service.Protocol protocol)
        {
            switch (protocol)
            {
                case Service.Protocol.Iso14230:
                    return Domains.ProductDomain.Protocol.Iso14230;

                case Service.Protocol.Iso15765:
                    return Domains.ProductDomain.Protocol.Iso15765;

                case Service.Protocol.Iso9141:
                    return Domains.ProductDomain.Protocol.Iso9141;

                case Service.Protocol.SaeJ1587:
                    return Domains.ProductDomain.Protocol.SaeJ1587;

                case Service.Protocol.SaeJ1939:
                    return Domains.ProductDomain.Protocol.SaeJ1939;

                case Service.Protocol.Unknown:
                    return Domains.ProductDomain.Protocol.Unknown;
            }

            // The exception's parameter name is the enum type name, not the value received.
            throw new ArgumentOutOfRangeException(typeof(Service.Protocol).Name);
        }
    }
}
