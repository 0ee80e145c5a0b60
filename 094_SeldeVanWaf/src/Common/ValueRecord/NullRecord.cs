namespace SeldeVan.Waf.Common.ValueRecord
{
    /// <summary>
    /// Provides null value information about a value record. Implements the <see cref="INullRecord" />
    /// </summary>
    /// <seealso cref="INullRecord" />
    /// <seealso cref="SeldeVan.Waf.Common.ValueRecord.ValueRecord" />
    public class NullRecord : ValueRecord, INullRecord
    {
        #region Public Methods and Operators

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object. </param>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is NullRecord;
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object"/>.
        ///   </returns>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Returns the string representation of the null record.
        /// </summary>
        /// <returns>A <see cref="string"/> that represents the null record.</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        #endregion
    }
}
