namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
	/// <summary>Describes item type.</summary>
	public enum ItemType
	{
		/// <summary>Info link.</summary>
		LINK,

		/// <summary>Plain text.</summary>
		TEXTBLOCK
	}
}
