namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
}

#pragma warning restore 1591
