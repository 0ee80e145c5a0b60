namespace SeldeVan.Waf.BsActionControllers.Common.Entities
{
    /// <summary>
    /// How a product must be selected for ProductIsSelected: connected (Any), by chassis id, or by model only.
    /// </summary>
    public enum SelectionMode
    {
        Any,
        Chassis,
        Model
    }
}
