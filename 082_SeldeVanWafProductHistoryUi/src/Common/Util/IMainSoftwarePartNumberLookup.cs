namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.Services.Common;

    /// <summary>
    /// Interface for looking up the main software part number.
    /// </summary>
    internal interface IMainSoftwarePartNumberLookup
    {
        /// <summary>
        /// Look up the main software part number for the given node id;
        /// </summary>
        /// <param name="nodeId">The node id.</param>
        /// <returns>
        /// The main software part number for the given node id if there is any; otherwise, empty.
        /// </returns>
        string LookUpMainSoftwarePartNumberFor(NodeId nodeId);
    }

    /// <summary>
    /// The factory for <see cref="IMainSoftwarePartNumberLookup"/>.
    /// </summary>
    internal interface IMainSoftwarePartNumberLookupFactory
    {
        /// <summary>
        /// Creates a <see cref="IMainSoftwarePartNumberLookup"/> for the session nodes.
        /// </summary>
        /// <param name="sessionNodes">The session nodes.</param>
        /// <returns>The created <see cref="IMainSoftwarePartNumberLookup"/>.</returns>
        IMainSoftwarePartNumberLookup Create(IEnumerable<Node> sessionNodes);
    }
}
