/*
 * An immutable Id and Description pair whose identity is the Id string alone. Equality, ordering
 * and hashing all use the Id and ignore Description, so two groups with the same Id but different
 * descriptions count as equal.
 */
using System;
using System.Globalization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter
{
    internal sealed class ParameterGroup : IParameterGroup, IEquatable<IParameterGroup>, IComparable<IParameterGroup>
    {
        private readonly String id;
        private readonly String description;

        public ParameterGroup(String id, String description)
        {
            // Null and empty ids are both rejected, while description only has to be non-null, so
            // an empty description is accepted.
            if (String.IsNullOrEmpty(id))
            {
                throw new ArgumentNullException("id");
            }
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }

            this.id = id;
            this.description = description;
        }

        /// <summary>
        /// The invariant culture makes the same integer always give the same Id text, e.g. 42
        /// becomes "42" whatever the current culture.
        /// </summary>
        public ParameterGroup(Int32 id, String description)
            : this(id.ToString(CultureInfo.InvariantCulture), description)
        {
        }

        public String Id { get { return this.id; } }
        public String Description { get { return this.description; } }

        public Boolean Equals(IParameterGroup other)
        {
            return other != null && this.Id.Equals(other.Id, StringComparison.Ordinal);
        }

        public Int32 CompareTo(IParameterGroup other)
        {
            if (other == null)
            {
                // null is the smallest
                return 1;
            }
            else
            {
                // Ordinal comparison matches Equals, but ids compare as text, so "10" sorts before
                // "9".
                return String.CompareOrdinal(this.Id, other.Id);
            }
        }

        public override Boolean Equals(Object obj)
        {
            return obj != null && this.Equals(obj as IParameterGroup);
        }

        public override Int32 GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        public override String ToString()
        {
            return String.Format("{0} ({1})", this.Id, this.Description);
        }
    }
}
