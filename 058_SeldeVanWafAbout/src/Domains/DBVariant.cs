namespace SeldeVan.Waf.About.Domains
{
    /// <summary>The product database asked for: APCI (the product service's Vehicle variant) or APCI+ (its Apci variant).</summary>
    public enum DBVariant
    {
        APCI,
        APCIPlus
    }

    /// <summary>The kind of an installed database: OtD (manufacture/development, shown as "-M") or OtA (aftermarket, shown as "-A").</summary>
    public enum DBType
    {
        OtD,
        OtA
    }
}
