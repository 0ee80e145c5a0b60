namespace SeldeVan.Waf.LoggedProductData.Common
{
    /// <summary>
    /// FilterNodeType determines how FilterNodes filters and how its representated in the user interface.
    /// The default FilterNodeType is Tea2NodeType.
    /// </summary>
    public enum FilterNodeType
    {
        /// <summary>
        /// The FilterNode is used to filter TEA2Nodes.
        /// </summary>
        Tea2NodeType,

        /// <summary>
        /// The FilterNode is used to filter TEA2PlusNodes.
        /// </summary>
        Tea2PlusNodeType
    }
}
