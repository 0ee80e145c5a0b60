namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes
{
    using System;
    using System.Globalization;
    using ProductService.Services;
    using Waf.Ui.Common.Extensions.ProductService;

    /// <summary> A node adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.INode" />
    /// <seealso cref="T:System.IEquatable{SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.INode}" />
    internal abstract class NodeAdapter : INode
    {
        /// <summary> The node. </summary>
        protected readonly LogicalNode node;

        /// <summary> Identifier for the chassis. </summary>
        private readonly IChassisId chassisId;

        /// <summary> Initializes a new instance of the <see cref="NodeAdapter"/> class. </summary>
        /// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are null. </exception>
        /// <param name="logicalNode"> The logical node. </param>
        protected NodeAdapter(LogicalNode logicalNode)
        {
            if (logicalNode == null)
            {
                throw new ArgumentNullException("logicalNode");
            }

            this.node = logicalNode;

            if (this.IsPhysicalDataAvailable)
            {
                this.chassisId = new ChassisIdAdapter(logicalNode.PhysicalNode.ChassisId);
            }

            this.FullName = this.GetNodeFullName(logicalNode);
        }

        /// <summary> Gets the identifier. </summary>
        /// <value> The identifier. </value>
        public abstract string Id { get; }

        /// <summary> Gets the chassis. </summary>
        /// <value> The chassis. </value>
        public IChassisId Chassis
        {
            get
            {
                this.CheckPhysicalDataAvailable();
                return this.chassisId;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is central data available.
        /// </summary>
        /// <value>
        /// True if this instance is central data available, false if not.
        /// </value>
        public bool IsCentralDataAvailable
        {
            get { return this.node.CentralNode != null; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is physical data available.
        /// </summary>
        /// <value>
        /// True if this instance is physical data available, false if not.
        /// </value>
        public bool IsPhysicalDataAvailable
        {
            get { return this.node.PhysicalNode != null; }
        }

        /// <summary> Gets a value indicating whether this instance is locked. </summary>
        /// <value> true if this instance is locked, false if not. </value>
        public bool IsLocked
        {
            get { return this.node.CentralNode != null && this.node.CentralNode.LockStatus != null && this.node.CentralNode.LockStatus.LockState != LockType.Unlocked; }
        }

        /// <summary> Gets the name. </summary>
        /// <value> The name. </value>
        public abstract string Name { get; }

        /// <summary> Gets the short name. </summary>
        /// <value> The short name. </value>
        public abstract string ShortName { get; }

        /// <summary> Gets information describing the electrical architecture the node belongs to. </summary>
        /// <value> Information describing the electrical architecture. </value>
        public abstract NodeElectricalArchitecture ElectricalArchitecture { get; }

        /// <summary>
        /// Gets the full name of the node as seen by physical service manager
        /// </summary>
        /// <value>
        /// The full name of the node.
        /// </value>
        public string FullName { get; set; }

        /// <summary> Gets the part number. </summary>
        /// <value> The part number. </value>
        /// <exception cref="NotImplementedException"> Thrown when the requested operation is unimplemented. </exception>
        public string PartNumber
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary> Gets the physical address. </summary>
        /// <exception cref="InvalidOperationException"> Thrown when physical data is not available. </exception>
        /// <value> The physical address. </value>
        public ushort PhysicalAddress
        {
            get
            {
                this.CheckPhysicalDataAvailable();
                return Convert.ToUInt16(this.node.PhysicalNode.PhysicalAddress, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        /// An object to compare with this object.
        /// </param>
        /// <returns>
        /// True if the current object is equal to the <paramref name="other"/> parameter, false
        /// otherwise
        /// </returns>
        public bool Equals(INode other)
        {
            return other != null && this.Id.Equals(other.Id);
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <remarks>
        /// As per MSDN: This method returns an integer that indicates whether the current instance
        /// precedes, follows, or occurs in the same position in the sort order as the other object. A
        /// value of zero indicates that both are equal. A value less than zero indicates that the
        /// current instance precedes the other object. A value greater than zero indicates that the
        /// current instance follows the other object.
        /// </remarks>
        /// <param name="other">
        /// An object to compare with this instance. May be null.
        /// </param>
        /// <returns>
        /// A 32-bit signed integer that indicates the relative order of the objects being compared.
        /// </returns>
        public int CompareTo(INode other)
        {
            if (other == null)
            {
                return 1;
            }

            return string.Compare(this.Id, other.Id, StringComparison.Ordinal);
        }

        /// <summary>
        /// Gets the node full name. if the node physically present, the full name will be
        /// control unit description of the physical node. if the node centrally present, the
        /// full name will be control unit description of the central node. else an Empty string.
        /// </summary>
        /// <param name="logicalNode"> The logical node. </param>
        /// <returns> The node full name. </returns>
        private string GetNodeFullName(LogicalNode logicalNode)
        {
            if (this.IsPhysicalDataAvailable)
            {
                return logicalNode.PhysicalNode.GetControlUnitDescription();
            }
            else if (this.IsCentralDataAvailable)
            {
                return logicalNode.CentralNode.GetControlUnitDescription();
            }

            return string.Empty;
        }

        /// <summary> Check physical data available. </summary>
        /// <exception cref="InvalidOperationException"> Thrown when physical data is not available. </exception>
        protected void CheckPhysicalDataAvailable()
        {
            if (!this.IsPhysicalDataAvailable)
            {
                throw new InvalidOperationException("Physical data not available");
            }
        }
    
        public override bool Equals(object obj)
        {
            return obj != null && this.Equals(obj as INode);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }
    }
}
