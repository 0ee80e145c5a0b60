using System;
using System.Collections.Generic;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents the read data from the in-vehicle data recorder. The data consists of a snapshot of parameters. The
    /// read does not depend on the ignition state.
    /// </summary>
    public class FldReadout
    {
        /// <summary>
        /// The date and time when the readout was fetched from the vehicle.
        /// </summary>
        public DateTime ReadoutDateTime { get; set; }

        /// <summary>
        /// A list of parameters. The parameter set is handled as a full snapshot, i.e.
        /// from one readout. Note that no parameters are mandatory, due
        /// to compatibility with legacy vehicles.
        /// <see cref="FldParameter"/>
        /// </summary>
        public List<FldParameter> FldParameters { get; set; }

        /// <summary>
        /// Chassis number read when the in-vehicle data recorder was read.
        /// </summary>
        public string ChassisNumber { get; set; }

        /// <summary>
        /// Chassis series read when the in-vehicle data recorder was read. The chassis series is part of the product identifier.
        /// </summary>
        public string ChassisSeries { get; set; }

        /// <summary>
        /// Vehicle identification number read when the in-vehicle data recorder was read. The VIN is a code that identifies a vehicle. The VIN can be decoded by diagnostic systems (see ISO 3779 or ISO 4030).
        /// </summary>
        public string Vin { get; set; }
    }
}
