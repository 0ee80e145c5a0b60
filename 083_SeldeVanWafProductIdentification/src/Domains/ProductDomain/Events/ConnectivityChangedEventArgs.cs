using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events
{
	/// <summary>Delegate for connectivity changed event.</summary>
	public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);
}
