/*
 * Gives every value record a Guid identity and offers one null test. The test treats a null
 * reference and any INullRecord the same way.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace SeldeVan.Waf.Common.ValueRecord
{
    public abstract class ValueRecord : IValueRecord
    {
        /// <summary>
        /// The backing field is marked NonSerialized, so serializers that honour that attribute
        /// skip the id.
        /// </summary>
        [NonSerialized]
        private Guid id;

        [NotNullValidator]
        public virtual Guid Id
        {
            get
            {
                return this.id;
            }

            set
            {
                this.id = value;
            }
        }
    }

    public static class ValueRecordExtensions
    {
        public static bool IsNull(this ValueRecord value)
        {
            // Both a missing reference and a NullRecord-style placeholder count as null. ToXml
            // uses this to emit an empty string for either.
            return value == null || value as INullRecord != null;
        }
    }
}
