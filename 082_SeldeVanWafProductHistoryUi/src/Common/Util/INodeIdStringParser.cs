namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    using System.Collections.Generic;

    using SeldeVan.Waf.Services.Common;

    /// <summary>
    /// Interface for parsing node ids.
    /// </summary>
    public interface INodeIdStringParser
    {
        /// <summary>
        /// Try to parse all of the given node id strings.
        /// </summary>
        /// <param name="nodeIdStrings">The node id strings.</param>
        /// <returns>The map between the node id string and the parsed node id if successful; otherwise, empty.</returns>
        IDictionary<string, NodeId> TryParseAll(IEnumerable<string> nodeIdStrings);
    }
}
