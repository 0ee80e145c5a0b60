using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    /// <summary>Enum of the update statuses.</summary>
    public enum MajorVersionUpdateStatus
    {
        /// <summary>
        /// Tool is up to date.
        /// </summary>
        UpToDate,

        /// <summary>
        /// Major upgrade is found but still have alot of time before the release.
        /// </summary>
        UpdatePending,

        /// <summary>
        /// Major upgrade is close to the release and tool needs to be upgraded.
        /// </summary>
        Outdated
    }
}
