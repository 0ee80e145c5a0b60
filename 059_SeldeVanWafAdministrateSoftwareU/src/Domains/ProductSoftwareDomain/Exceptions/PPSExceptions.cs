namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions
{
	/// <summary>
	/// PPS exceptions defined in the ECU programming specification.
	/// </summary>
	public enum PPSExceptions
	{
		UnexpectedErrorException = 100,
		NoCompanyWasFoundException = 103,
	}
}
