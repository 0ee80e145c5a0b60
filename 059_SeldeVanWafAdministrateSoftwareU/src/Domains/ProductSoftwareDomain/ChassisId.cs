/*
 * Chassis identifier split into a series and a number. Both parts are normalised on every
 * assignment: the series is upper-cased and trimmed, and leading zeros are removed from the
 * number. Equality and hashing use the normalised parts, while ToString pads them back into the
 * fixed eleven-character form. Implicit conversions run through ToString and the validating
 * single-string constructor.
 */
using System;
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class ChassisId : ObservableObject, IEquatable<ChassisId>
    {
        /// <summary>
        /// Shared instance that IsNullOrEmpty compares against. Its setters and Clear are public,
        /// so changing its parts changes what counts as empty everywhere.
        /// </summary>
        public static readonly ChassisId Empty = new ChassisId(string.Empty, string.Empty);

        private string chassisSeries;
        private string chassisNumber;
        public ChassisId()
            : this(string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Assigns through the setters so the normalisation applies. A null part becomes an empty
        /// string.
        /// </summary>
        public ChassisId(string chassisSeries, string chassisNumber)
        {
            ChassisSeries = chassisSeries;
            ChassisNumber = chassisNumber;
        }

        /// <summary>
        /// Constructor will split the given ChassisId
        /// </summary>
        /// <param name="chassisId"></param>
        public ChassisId(string chassisId)
        {
            // Both null and an empty string raise ArgumentNullException, and any length other than
            // 11 raises ArgumentException. The first five characters form the series and the
            // remaining six form the number; for example, "abcde001234" gives series "ABCDE" and
            // number "1234".
            if (string.IsNullOrEmpty(chassisId))
            {
                throw new ArgumentNullException("chassisId");
            }
            if (chassisId.Length != 11)
            {
                throw new ArgumentException("chassisId");
            }
            ChassisSeries = chassisId.Substring(0, 5);
            ChassisNumber = chassisId.Substring(5);
        }


        public string ChassisSeries
        {
            get { return chassisSeries; }
            set
            {
                // Compares the raw incoming value with the normalised stored one. Setting "abc"
                // when "ABC" is stored therefore still stores "ABC" again and notifies.
                if (chassisSeries == value)
                {
                    return;
                }
                // Upper-cases first and then trims both ends. An empty or null value becomes
                // string.Empty.
                chassisSeries = string.IsNullOrEmpty(value) ? string.Empty : value.ToUpperInvariant().Trim();
                this.RaisePropertyChanged(() => this.ChassisSeries);
            }
        }

        public string ChassisNumber
        {
            get { return chassisNumber; }
            set
            {
                if (chassisNumber == value)
                {
                    return;
                }
                // Strips only leading zeros, not whitespace. "000123" becomes "123", and "000000"
                // becomes an empty string.
                chassisNumber = string.IsNullOrEmpty(value) ? string.Empty : value.TrimStart('0');
                this.RaisePropertyChanged(() => this.ChassisNumber);
            }
        }

        /// <summary>
        /// Valid when Waf.Common.ChassisId accepts the two parts. Only InvalidChassisIdException
        /// maps to false; any other exception escapes to the caller.
        /// </summary>
        public bool IsValid
        {
            get
            {
                try
                {
                    var id = new Waf.Common.ChassisId(ChassisSeries, ChassisNumber);
                    return true;
                }
                catch (Waf.Common.InvalidChassisIdException)
                {
                    return false;
                }
            }
        }

        public void Clear()
        {
            ChassisSeries = string.Empty;
            ChassisNumber = string.Empty;
        }


        public bool Equals(ChassisId other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Ordinal comparison of the already normalised parts. Series "abc" with number "0012"
            // therefore equals series "ABC" with number "12".
            return ChassisSeries.Equals(other.ChassisSeries) && ChassisNumber.Equals(other.ChassisNumber);
        }

        public static bool operator ==(ChassisId c1, ChassisId c2)
        {
            // The static object.Equals handles nulls first (two nulls are equal, one null is not)
            // and then calls the Equals(object) override.
            return Equals(c1, c2);
        }

        public static bool operator !=(ChassisId c1, ChassisId c2)
        {
            return !(c1 == c2);
        }

        public override string ToString()
        {
            // Pads the series on the right with spaces to five characters and the number on the
            // left with zeros to six. Series "AB" with number "123" gives "AB   000123". An empty
            // part contributes nothing, so Empty prints as an empty string.
            return (string.IsNullOrEmpty(ChassisSeries) ? string.Empty : ChassisSeries.ToUpperInvariant().PadRight(5)) + (string.IsNullOrEmpty(ChassisNumber) ? string.Empty : ChassisNumber.PadLeft(6, '0'));
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact runtime type required, so subclass instances never compare equal.
            return obj.GetType() == typeof(ChassisId) && Equals((ChassisId)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var result = (ChassisSeries != null ? ChassisSeries.GetHashCode() : 0);
                // Combines the two part hashes with the multiplier 397, matching Equals on the
                // same normalised parts. Overflow wraps because of unchecked.
                result = (result * 397) ^ (ChassisNumber != null ? ChassisNumber.GetHashCode() : 0);
                return result;
            }
        }

        public static implicit operator string(ChassisId chassisId)
        {
            // A null ChassisId throws NullReferenceException here.
            return chassisId.ToString();
        }

        public static implicit operator ChassisId(string chassisId)
        {
            // Runs the eleven-character constructor, so a null, empty or wrong-length string
            // throws instead of converting.
            return new ChassisId(chassisId);
        }

        public static bool IsNullOrEmpty(ChassisId chassisId)
        {
            // True for null or for any instance equal to Empty by value. new ChassisId()
            // qualifies, and so does series "" with number "000", because the zeros are stripped.
            return chassisId == null || chassisId == Empty;
        }
    }
}
