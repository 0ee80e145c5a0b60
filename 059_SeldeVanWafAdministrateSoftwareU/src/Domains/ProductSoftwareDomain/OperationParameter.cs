namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	/// <summary>
	/// Parameters that can be passed to the ESW when a software update is performed.
	/// These are available in ESW for inspection.
	/// These are defined in the ESW specification for ESW Interface.
	/// </summary>
	public enum OperationParameter
	{
		CampaignSCCNo = 1,
		KitNo,
		HardwarePartNo,
		FirstLanguage,
		SecondLanguage,
	}
}
