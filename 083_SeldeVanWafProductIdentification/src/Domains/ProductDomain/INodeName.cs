namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
	/// <summary>Interface for the name for a node.</summary>
	public interface INodeName
	{
		#region Properties
		/// <summary>Gets the family of the node name.</summary>
		string Family { get; }

		/// <summary>Gets a value indicating whether this instance is empty.</summary>
		bool IsEmpty { get; }

		/// <summary>Gets a value indicating whether this instance is TEA2.</summary>
		bool IsTea2 { get; }

		/// <summary>Gets the position of the node name.</summary>
		string Position { get; }

		/// <summary>Gets the type of the node name.</summary>
		string Type { get; }

		/// <summary>Gets a string, build from verbose tags, which identifies a component at eswps.</summary>
		/// <value>String.</value>
		string VerboseIdentifier { get; }
		#endregion // Properties

		#region Methods

		/// <summary>Gets the node id string. Used to identify the node after the user has clicked on a node name for logging.</summary>
		/// <returns>Node id string.</returns>
		string NodeIdString();
		#endregion // Methods
	}
}
