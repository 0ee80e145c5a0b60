using System;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains
{
    /// <summary>
    ///     Class holds update firmware process statistics and notifies listeners.
    /// </summary>
    public sealed class FirmwareUpdateProgress : EventArgs
    {
        /// <summary>
        ///     Gets the progress.
        /// </summary>
        /// <value>
        ///     The progress.
        /// </value>
        public uint Progress { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="FirmwareUpdateProgress"/> is finished.
        /// </summary>
        /// <value>
        ///   <c>true</c> if finished; otherwise, <c>false</c>.
        /// </value>
        public bool Finished { get; private set; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>
        /// The status which indicates the last progress status of the process.
        /// </value>
        public UpdateFirmwareStatus Status { get; private set; }

        /// <summary>
        ///     Initializes a new instance of the <see cref="FirmwareUpdateProgress" /> class.
        /// </summary>
        public FirmwareUpdateProgress()
            : this(0, false, UpdateFirmwareStatus.Unknown)
        {}

        /// <summary>
        ///     Initializes a new instance of the <see cref="FirmwareUpdateProgress" /> class.
        /// </summary>
        /// <param name="progress">
        ///     The progress.
        /// </param>
        /// <param name="finished">The finished.</param>
        /// <param name="status">The status.</param>
        public FirmwareUpdateProgress(uint progress, bool finished, UpdateFirmwareStatus status)
        {
            Progress = progress;
            Finished = finished;
            Status = status;
        }
    }
}
