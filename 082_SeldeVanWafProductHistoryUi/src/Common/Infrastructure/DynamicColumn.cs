namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    /// <summary>
    /// The provider of the dynamic column.
    /// </summary>
    internal class DynamicColumn : IDynamicColumn
    {
        #region IDynamicColumn Members

        /// <summary>
        /// Gets or sets the header.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Gets or sets the display member binging path.
        /// </summary>
        public string DisplayMemberBinding { get; set; }

        #endregion
    }
}
