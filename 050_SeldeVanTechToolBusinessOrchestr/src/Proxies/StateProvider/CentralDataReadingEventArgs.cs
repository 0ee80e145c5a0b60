using System;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider
{
    /// <summary>
    /// Provides arguments for the automatic Central Data Reading event.
    /// </summary>
    /// <seealso cref="EventArgs" />
    public class CentralDataReadingEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the creation date.
        /// </summary>
        public DateTime CreationDate { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CentralDataReadingEventArgs"/> class.
        /// </summary>
        /// <param name="chassisId">The chassis Id.</param>
        /// <param name="creationDate">The event occurrence date.</param>
        public CentralDataReadingEventArgs(
            Model.Entities.ChassisId chassisId, 
            DateTime creationDate)
        {
            this.ChassisId = chassisId;
            this.CreationDate = creationDate;
        }

        /// <summary>
        /// Gets the chasssis Id.
        /// </summary>
        public Model.Entities.ChassisId ChassisId { get; private set; }
    }
}
