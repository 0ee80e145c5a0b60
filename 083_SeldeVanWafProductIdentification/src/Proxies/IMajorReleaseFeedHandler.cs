using System.Collections.Generic;
using System.ServiceModel.Syndication;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;

namespace SeldeVan.Waf.ProductIdentification.Ui.Proxies
{
    /// <summary>
    /// Handles the feed announcing upcoming major releases.
    /// </summary>
    public interface IMajorReleaseFeedHandler
    {
        /// <summary>
        /// Validates the upcoming major release.
        /// </summary>
        /// <param name="techToolVersion">The current tool version.</param>
        /// <param name="enabledBrands">The enabled brands.</param>
        /// <returns>major version update status</returns>
        MajorVersionUpdateStatus ValidateUpcomingMajorRelease(string techToolVersion, List<string> enabledBrands);

        /// <summary>
        /// Processes the major release feed items.
        /// </summary>
        /// <param name="currentTechToolVersion">The current tool version.</param>
        /// <param name="enabledBrands">The enabled brands.</param>
        /// <param name="releaseItems">The release feed items.</param>
        /// <returns>major version update status</returns>
        MajorVersionUpdateStatus ProcessMajorReleaseFeedItems(string currentTechToolVersion, List<string> enabledBrands, List<SyndicationItem> releaseItems);
    }
}
