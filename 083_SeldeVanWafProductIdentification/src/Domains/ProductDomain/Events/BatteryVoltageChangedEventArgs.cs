using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events
{
	/// <summary>Delegate for battery voltage changed event.</summary>
	public delegate void BatteryVoltageChangedEventHandler(object sender, BatteryVoltageChangedEventArgs e);
}
