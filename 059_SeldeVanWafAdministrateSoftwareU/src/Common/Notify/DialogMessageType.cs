namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
	/// <summary>
	/// Defines the different notify types for EcuProgrammer.
	/// </summary>
	public enum DialogMessageType
	{
		AccessoryKit,
		ChargeabilityItems,
		DownloadSoftware,
		LockedNode,
		WrongTechnology,
		ValidateSerialNumber
	}
}
