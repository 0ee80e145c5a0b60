using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Result of update patch.
    /// </summary>
    internal class UpdatePatchReport
    {
        /// <summary>
        /// Gets or sets the update patch ID.
        /// </summary>
        /// <value>
        /// The update patch ID.
        /// </value>
        public string UpdatePatchId { get; set; }

        /// <summary>
        /// Gets or sets the result code.
        /// </summary>
        /// <value>
        /// The result code.
        /// </value>
        public ResultCode ResultCode { get; set; }

        /// <summary>
        /// Gets or sets the result message.
        /// </summary>
        /// <value>
        /// The result message.
        /// </value>
        public string ResultMessage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatePatchReport"/> class.
        /// </summary>
        public UpdatePatchReport()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatePatchReport"/> class.
        /// </summary>
        /// <param name="updatePatchId">The update patch ID.</param>
        /// <param name="code">The result code.</param>
        /// <param name="resultMessage">The result message.</param>
        public UpdatePatchReport(string updatePatchId, ResultCode code, string resultMessage)
        {
            this.UpdatePatchId = updatePatchId;
            this.ResultCode = code;
            this.ResultMessage = resultMessage;
        }
    }
}
