namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.AttachedProperties
{
	/// <summary>
	/// Different image sizes.
	/// </summary>
	public enum ImageSizeType
	{
		Small,
		Medium,
		Large,
	}
}
