/*
 * Serializable node identifier made of family, type and position strings. It converts to and from
 * the dotted text form "family.type.position", and equality and hashing use all three parts.
 */
using System;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    [Serializable]
    public class Tea2PlusNodeId : NodeId, IEquatable<Tea2PlusNodeId>
    {
        public Tea2PlusNodeId()
        {
        }
        public Tea2PlusNodeId(string family, string type, string position)
        {
            Family = family;
            Type = type;
            Position = position;
        }

        public string Family { get; set; }
        public string Position { get; set; }
        public string Type { get; set; }

        public bool Equals(Tea2PlusNodeId other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // The static object.Equals compares each pair ordinally and treats two nulls as equal.
            return  object.Equals(other.Family, Family)
                   && object.Equals(other.Position, Position)
                   && object.Equals(other.Type, Type);
        }

        public static bool operator ==(Tea2PlusNodeId n1, Tea2PlusNodeId n2)
        {
            // Two nulls are equal. A null left side is false against a non-null right side,
            // because n1 must be non-null before Equals is called.
            return ReferenceEquals(n1, n2) || !ReferenceEquals(n1, null) && n1.Equals(n2);
        }

        public static bool operator !=(Tea2PlusNodeId n1, Tea2PlusNodeId n2)
        {
            return !(n1 == n2);
        }

        public override string ToString()
        {
            // Order is Family, Type, Position. A null part prints as empty, so parts "A", null,
            // "0" give "A..0".
            return string.Format("{0}.{1}.{2}", Family, Type, Position);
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
            return obj.GetType() == typeof (Tea2PlusNodeId) && Equals((Tea2PlusNodeId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var result = (Family != null ? Family.GetHashCode() : 0);
                // Hashes in the order Family, Position, Type with the multiplier 397, covering the
                // same parts Equals uses.
                result = (result*397) ^ (Position != null ? Position.GetHashCode() : 0);
                result = (result*397) ^ (Type != null ? Type.GetHashCode() : 0);
                return result;
            }
        }

        public static implicit operator Tea2PlusNodeId(string nodeName)
        {
            // Needs at least one dot; otherwise it throws ArgumentException, and a null string
            // throws NullReferenceException. "A.B.C" gives family A, type B, position C. "A.B"
            // gives position "0". "A.B.C.D" also gives position "0", because only exactly three
            // segments keep the third. A dot-free string is rejected, never defaulted.
            if (nodeName.Contains("."))
            {
                var splittedNodeName = nodeName.Split('.');
                return new Tea2PlusNodeId(splittedNodeName[0], splittedNodeName[1], splittedNodeName.Length == 3 ? splittedNodeName[2] : "0");
            }
            throw new ArgumentException("nodeName");
        }

        public static implicit operator string(Tea2PlusNodeId tea2PlusNodeId)
        { 
            // A null identifier throws NullReferenceException here. For three non-null parts
            // without dots, the result converts back into an equal identifier.
            return tea2PlusNodeId.ToString();
        }
    }
}
