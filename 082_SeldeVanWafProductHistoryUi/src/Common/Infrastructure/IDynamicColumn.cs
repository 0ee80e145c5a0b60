namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    /// <summary>
    /// The dynamic column item interface.
    /// </summary>
    public interface IDynamicColumn
    {
        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        string Header { get; set; }

        /// <summary>
        /// Gets or sets the display member binding path.
        /// </summary>
        string DisplayMemberBinding { get; set; }
    }
}
