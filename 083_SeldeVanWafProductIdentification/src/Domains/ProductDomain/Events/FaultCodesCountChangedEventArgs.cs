using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events
{
	/// <summary>Delegate for active faultcodes count changed event.</summary>
	public delegate void FaultCodesCountChangedEventHandler(object sender, FaultCodesCountChangedEventArgs e);
}
