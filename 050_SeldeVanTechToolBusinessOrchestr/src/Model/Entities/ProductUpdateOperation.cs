namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Describes whether the operation to update the products is a replacement or a different version update.
    /// </summary>
    public enum ProductUpdateOperation
    {
        Replace = 0,
        Update = 1
    }
}
