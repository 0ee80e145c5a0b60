using SeldeVan.Waf.BusinessRules;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
	/// <summary>Interface for node.</summary>
	public interface INode
	{
		#region Properties
		/// <summary>Gets and sets the central node.</summary>
		ICentralNode CentralNode { get; set; }

		/// <summary>Gets the default caption.</summary>
		string DefaultCaption { get; }

		/// <summary>Gets the default short name.</summary>
		string DefaultShortName { get; }

		/// <summary>Gets or sets a value indicating whether this instance is vendor ECU.</summary>
		bool IsVendorNode { get; set; }

		/// <summary>Gets or sets a value indicating whether there is product mismatch in a node.</summary>
		INodeMismatch Mismatch { get; set; }

		/// <summary>Gets the node name.</summary>
		INodeName NodeName { get; }

		/// <summary>Gets or sets the physical node.</summary>
		IPhysicalNode PhysicalNode { get; set; }

		/// <summary>Gets or sets the protocol.</summary>
		Protocol Protocol { get; set; }
		#endregion // Properties
	}
}
