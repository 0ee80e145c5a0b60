using System;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents information about a node vehicle's lock status.
    /// </summary>
    public class LockInformation
    {
        /// <summary>
        /// Gets or sets node or system lock status.
        /// </summary>
        public NodeLockStatus LockStatus { get; set; }

        /// <summary>
        /// Gets if of a client that has initiated a lock.
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets date and time when a lock was done.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
