namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions
{
	/// <summary>
	/// PS exceptions defined in the ECU programming specification.
	/// </summary>
	public enum PSExceptions
	{
		ProductNotAvailableException = 100,
		TaskListZeroSizeException = 111,
		NotSystemTaskException = 113,
		FailedToReadInformationException = 117,
		CSDownloadDataFailedException = 131,
		CSProductNotIdentifiedException = 132,
		CSNotOnlineException = 151,
		ProductNotFoundInCSException = 188,
	}
}
