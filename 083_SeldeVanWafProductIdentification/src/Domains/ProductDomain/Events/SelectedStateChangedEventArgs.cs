using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events
{
	/// <summary>Delegate for selected state changed event.</summary>
	public delegate void SelectedStateChangedEventHandler(object sender, SelectedStateChangedEventArgs e);
}
