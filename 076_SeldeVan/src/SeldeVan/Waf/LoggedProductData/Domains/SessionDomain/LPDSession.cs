/*
 * The saved state of an automatic (priority) readout, so that it can be resumed when the same
 * product (same chassis, same engine hours) is connected again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using SeldeVan.Waf.LoggedProductData.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

namespace SeldeVan.Waf.LoggedProductData.Domains.SessionDomain
{
    [DataContract]
    public class LPDSession
    {
        public LPDSession(string chassisNumber, string chassisSeries, string businessAreaName, double engineHours)
        {
            ChassisNumber = chassisNumber;
            ChassisSeries = chassisSeries;
            BusinessAreaName = businessAreaName;
            EngineHours = engineHours.ToString(CultureInfo.InvariantCulture);
            CodesLeftToReadout = new List<Code>();
            InterruptionTimes = new List<DateTime>();
        }

        [DataMember] public string ChassisSeries { get; set; }
        [DataMember] public string ChassisNumber { get; set; }
        [DataMember] public string BusinessAreaName { get; set; }

        /// <summary>Engine hours when the session started (invariant culture).</summary>
        [DataMember] public string EngineHours { get; set; }

        [DataMember] public bool ReadyToSend { get; set; }
        [DataMember] public ReadoutType CurrentReadoutType { get; set; }
        [DataMember] public List<Code> CodesLeftToReadout { get; set; }

        /// <summary>UTC times the readout was interrupted and resumed.</summary>
        [DataMember] public List<DateTime> InterruptionTimes { get; set; }

        [DataMember] public int CurrentFilterIndex { get; set; }
        [DataMember] public string CurrentFilterId { get; set; }
        [DataMember] public FilterType CurrentFilterType { get; set; }
        [DataMember] public FilterReadoutProgress CurrentFilterReadoutProgress { get; set; }
        [DataMember] public ushort StepSessionProgress { get; set; }

        /// <summary>
        /// The session belongs to the product when the chassis matches and the engine has not run since.
        /// </summary>
        public bool IsMatching(string chassisNumber, string chassisSeries, double engineHours)
        {
            return string.Equals(ChassisNumber == null ? null : ChassisNumber.Trim(), chassisNumber == null ? null : chassisNumber.Trim(), StringComparison.OrdinalIgnoreCase)
                && string.Equals(ChassisSeries == null ? null : ChassisSeries.Trim(), chassisSeries == null ? null : chassisSeries.Trim(), StringComparison.OrdinalIgnoreCase)
                && EngineHours == engineHours.ToString(CultureInfo.InvariantCulture);
        }
    }
}
