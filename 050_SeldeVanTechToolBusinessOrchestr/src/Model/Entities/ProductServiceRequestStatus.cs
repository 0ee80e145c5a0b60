using System.Collections.Generic;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// A status of the File update operation through ECU flash or copying files to the service server depending on the type of operation. A response to the WAf about the state of the request.
    /// </summary>
    public class ProductServiceRequestStatus
    {
        /// <summary>
        /// Indicates the progress of the product service download task. Ranges from 0 (not started (queued)) to 100 (successfully completed)
        /// </summary>
        public int ProgressPercentage { get; set; }

        /// <summary>
        /// A list of the problems that occured in flash operations on different nodes
        /// </summary>
        public List<ProductServiceTaskStatus> TaskStatuses { get; set; }

        /// <summary>
        /// A progress of the current tasks and task statuses (one for each note being updated).
        /// </summary>
        public IEnumerable<ProductServiceExecutionStateChange> StateHistory { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the product is connected.
        /// </summary>
        public bool IsProductConnected { get; set; }
    }
}
