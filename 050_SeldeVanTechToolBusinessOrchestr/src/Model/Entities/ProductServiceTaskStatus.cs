using System.Collections.Generic;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Task status of file update operation through ECU flash or copying files to the service server depending on the type of operation. A response to the WAF about the state of the request
    /// </summary>
    public class ProductServiceTaskStatus
    {
        /// <summary>
        /// File transfer progress/ status (0-100).
        /// Examples:
        /// 0 File transfer not requested,
        /// 30 Selected files for transfer being read from the
        /// file repository, 40 File transfer request started,
        /// 60 Files now being flashed, 100 files are
        /// successfully updated
        /// </summary>
        public int ProgressPercentage { get; set; }

        /// <summary>
        /// Unique identifier of a node's task
        /// Used by software distribution service to uniquely
        /// identify node's state history
        /// </summary>
        public string PsTaskId { get; set; }

        /// <summary>
        /// A progress of the current tasks and task statuses (one for each note being updated).
        /// </summary>
        public IEnumerable<ProductServiceExecutionStateChange> StateHistory { get; set; }
    }
}
