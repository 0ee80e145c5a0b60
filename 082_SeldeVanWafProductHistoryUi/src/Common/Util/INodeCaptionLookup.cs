namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    #region Using Directives

    using System.Collections.Generic;

    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.Services.Common;

    using ChassisId = SeldeVan.Waf.Common.ChassisId;

    #endregion

    /// <summary>
    /// Interface for lookin up the caption for node id.
    /// </summary>
    internal interface INodeCaptionLookup
    {
        /// <summary>
        /// Lookups up the caption for the given node id.
        /// </summary>
        /// <param name="nodeId">The node id.</param>
        /// <returns>The caption for the given node id if there is any; otherwise, empty.</returns>
        string LookUpNodeCaptionFor(NodeId nodeId);
    }

    /// <summary>
    /// The factory for <see cref="INodeCaptionLookup"/>.
    /// </summary>
    internal interface INodeCaptionLookupFactory
    {
        /// <summary>
        /// Creates a <see cref="INodeCaptionLookup"/> for looking up node id.
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="nodeIdsToLookUp">The node ids to lookup.</param>
        /// <returns>The created <see cref="INodeCaptionLookup"/>.</returns>
        INodeCaptionLookup Create(ChassisId chassisId, IEnumerable<NodeId> nodeIdsToLookUp);
    }
}
