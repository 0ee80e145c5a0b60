using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains
{
    /// <summary>
    /// Class containing a logical pair of physical/central data status objects
    /// </summary>
    /// <typeparam name="T">The class type</typeparam>
    internal class LogicalPair<T> where T : class
    {
        #region Property s
        /// <summary>
        /// Gets the object containg central data
        /// </summary>
        public T Central
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the object containg physical data
        /// </summary>
        public T Physical
        {
            get;
            private set;
        }
        #endregion

        #region Construction
        /// <summary>
        /// Instantiate a new instance of the <see cref="LogicalPair{T}"/> class
        /// </summary>
        /// <param name="central">The central data object</param>
        /// <param name="physical">The physical data objcet</param>
        public LogicalPair(T central, T physical)
        {
            Central = central;
            Physical = physical;

            if (Central == null && Physical == null)
            {
                throw new ArgumentException("Logical pair must contain at least one object");
            }
        }
        #endregion

        #region Public method s
        /// <summary>
        /// Returns the physical object if it exist,
        /// if not the central object is returned
        /// </summary>
        /// <returns>The object</returns>
        public T AnyNonNull()
        {
            return Physical ?? Central;
        }
        #endregion
    }
}
