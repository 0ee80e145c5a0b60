namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	/// <summary>
	/// Types of hardware in the same picket unit as the product.
	/// </summary>
	public enum HardwareType
	{
		/// <summary>
		/// Hardware of the same type as the product, i.e CEM.
		/// </summary>
		MainHW,

		/// <summary>
		/// A component of the product, i.e TCC in a CEM.
		/// </summary>
		SubHW
	}
}
