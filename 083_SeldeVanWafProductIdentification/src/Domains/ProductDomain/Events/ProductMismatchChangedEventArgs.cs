using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events
{
    /// <summary>Delegate for product mismatch changed event.</summary>
    public delegate void ProductMismatchChangedEventHandler(object sender, ProductMismatchChangedEventArgs e);
}
