/*
 * Holds a chassis series and number as trimmed strings, with value equality and ordering by their
 * joined text. The three CreateIfValidChassisId overloads pass their input through
 * Waf.Common.ChassisId, take its unpadded series and integer number, and build a new instance from
 * them. If any step throws, they return null instead, so callers must check the result for null.
 */
using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain {
    public class ChassisId : IComparable {
        readonly string chassisSeries;
        readonly string chassisNumber;

        /// <summary>
        /// There is no validation here, only trimming of surrounding whitespace, and a null
        /// argument throws from Trim.
        /// </summary>
        public ChassisId(string chassisSeries, string chassisNumber) {
            this.chassisSeries = chassisSeries.Trim();
            this.chassisNumber = chassisNumber.Trim();
        }

        public ChassisId(SeldeVan.Waf.Services.Common.ChassisId chassisId)
        {
            this.chassisSeries = chassisId.ChassisSeries.Trim();
            this.chassisNumber = chassisId.ChassisNumber.Trim();
        }

        public string ChassisSeries {
            get {
                return this.chassisSeries.Trim();
            }
        }

        public string ChassisNumber {
            get {
                return this.chassisNumber.Trim();
            }
        }

        public static ChassisId CreateIfValidChassisId(string chassisId) {
            try {
                Waf.Common.ChassisId inputChassisId = new Waf.Common.ChassisId(chassisId);

                string tSeries = inputChassisId.ChassisSeriesUnpadded;
                // The number comes back as an int, so ToString drops any leading zeros. For
                // example, 7 becomes "7".
                int tNumber = inputChassisId.ChassisNumberUnpadded;

                return new ChassisId(tSeries, tNumber.ToString());
            } catch {
            }

            // Every exception from parsing or construction is swallowed and reported only as a
            // null result.
            return null;
        }

        public static ChassisId CreateIfValidChassisId(string chassisSeries, string chassisNumber) {
            try {
                Waf.Common.ChassisId inputChassisId = new Waf.Common.ChassisId(chassisSeries, chassisNumber);

                string tSeries = inputChassisId.ChassisSeriesUnpadded;
                int tNumber = inputChassisId.ChassisNumberUnpadded;

                return new ChassisId(tSeries, tNumber.ToString());
            } catch {
            }

            return null;
        }

        /// <summary>
        /// A null argument throws inside the try and so also yields null.
        /// </summary>
        public static ChassisId CreateIfValidChassisId(SeldeVan.Waf.Services.Common.ChassisId ChassisId)
        {
            try {
                Waf.Common.ChassisId inputChassisId = new Waf.Common.ChassisId(ChassisId.ChassisSeries, ChassisId.ChassisNumber);               
                string tSeries = inputChassisId.ChassisSeriesUnpadded;
                int tNumber = inputChassisId.ChassisNumberUnpadded;
                return new ChassisId(tSeries, tNumber.ToString());
            } catch {
            }
            return null;
        }

        public override string ToString() {
            return ChassisSeries + " " + ChassisNumber;
        }

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            ChassisId other = obj as ChassisId;

            if (other == null) {
                return false;
            }

            // Compares the trimmed parts ordinally and case-sensitively.
            return ChassisSeries == other.ChassisSeries && ChassisNumber == other.ChassisNumber;
        }

        /// <summary>
        /// Ordering is textual on "series number", not numeric, so "A 10" sorts before "A 9"
        /// because '1' &lt; '9'. A null or non-ChassisId argument returns 1, placing this instance
        /// after it.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is ChassisId) {
                return string.Compare(ToString(), obj.ToString(), StringComparison.InvariantCulture);
            }

            return 1;
        }
    }
}
