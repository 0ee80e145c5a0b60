namespace SeldeVan.Waf.Utility.VersionProvider.APCI
{
    /// <summary>The kind of product database installed (from the product service's database type).</summary>
    public enum ProductDatabaseType
    {
        Aftermarket,
        Manufacture
    }
}
