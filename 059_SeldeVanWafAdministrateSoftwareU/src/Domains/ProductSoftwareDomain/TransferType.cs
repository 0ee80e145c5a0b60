using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	/// <summary>
	/// Type of software files transfer.
	/// </summary>
	public enum TransferType
	{
		Usb,
		Ethernet
	}
}
