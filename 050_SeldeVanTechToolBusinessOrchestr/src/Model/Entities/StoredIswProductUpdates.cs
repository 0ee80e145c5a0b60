using System.Collections.Generic;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Service response 
    /// </summary>
    public class StoredIswProductUpdates : ErrorContainer
    {
        /// <summary>
        /// Gets or sets list of Locally saved software files, which ECUS they are meant for, and where they are saved
        /// </summary>
        public IEnumerable<SoftwareDownloadJob> CachedJobs { get; set; }

        /// <summary>
        /// Gets or sets a list of obsolete updated files
        /// </summary>
        public IEnumerable<SoftwareDownloadJob> JobsToReport { get; set; }
    }
}
