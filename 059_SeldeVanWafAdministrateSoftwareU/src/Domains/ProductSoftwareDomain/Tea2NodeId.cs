/*
 * Serializable node identifier made of one MID string. Equality, hashing and both implicit string
 * conversions all go through MID, so two instances with the same MID are interchangeable as keys.
 */
using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    [Serializable]
    public class Tea2NodeId : NodeId, IEquatable<Tea2NodeId>
    {
        public Tea2NodeId()
        {
        }
        public Tea2NodeId(string mid)
        {
            MID = mid;
        }

        public string MID { get; set; }

        public bool Equals(Tea2NodeId other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Two null MIDs count as equal, and a null MID never equals a non-null one. Non-null
            // MIDs compare ordinally.
            return null == other.MID ? null == MID : other.MID.Equals(MID);
        }

        public static bool operator ==(Tea2NodeId n1, Tea2NodeId n2)
        {
            // Null on both sides is equal. A null left side with a non-null right side is false,
            // because the reference check fails and n1 must be non-null before Equals is called.
            return ReferenceEquals(n1, n2) || !ReferenceEquals(n1, null) && n1.Equals(n2);
        }

        public static bool operator !=(Tea2NodeId n1, Tea2NodeId n2)
        {
            return !(n1 == n2);
        }

        public override string ToString()
        {
            return MID;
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
            // Requires the exact runtime type, so a subclass instance with the same MID is not
            // equal.
            return obj.GetType() == typeof(Tea2NodeId) && Equals((Tea2NodeId)obj);
        }

        public override int GetHashCode()
        {
            var result = (MID != null ? MID.GetHashCode() : 0);
            return result;
        }

        public static implicit operator Tea2NodeId(string mid)
        {
            return new Tea2NodeId(mid);
        }

        /// <summary>
        /// A null Tea2NodeId throws NullReferenceException here when MID is read.
        /// </summary>
        public static implicit operator string(Tea2NodeId tea2NodeId)
        {
            return tea2NodeId.MID;
        }
    }
}
