using System;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// A progress of a previous flashing request, that is returned in the status for other purposes.
    /// </summary>
    public class ProductServiceExecutionStateChange
    {
        /// <summary>
        /// The shape of the progress, example: 1, Queued, 2, Executing (Not flashing), 3 Executing (Flashing), 4 Finnished, 5 cancelled.
        /// </summary>
        public ProductServiceExecutionState State { get; set; }

        /// <summary>
        /// Gets or sets the time stamp of the state change.
        /// </summary>
        public DateTime StartTime { get; set; }
    }
}
