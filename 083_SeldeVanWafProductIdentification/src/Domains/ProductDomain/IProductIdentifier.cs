namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
	/// <summary>Interface for the identifier used to identify and authorize a vehicle.</summary>
	public interface IProductIdentifier
	{
		#region Properties
		/// <summary>Gets and sets the chassis id.</summary>
		ChassisId ChassisId { get; set; }

		/// <summary>Gets and sets the product id.</summary>
		string ProductId { get; set; }

		/// <summary>Gets and sets the reg number. (vehicle registration).</summary>
		string RegNumber { get; set; }

		/// <summary>Gets and sets the VIN. (Vehicle Identification Number).</summary>
		string VIN { get; set; }
		#endregion // Properties
	}
}
