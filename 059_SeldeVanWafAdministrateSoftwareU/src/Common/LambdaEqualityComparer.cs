/*
 * Wraps a two-argument delegate as an IEqualityComparer for callers such as Distinct.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common

{
    public class LambdaEqualityComparer<T> : IEqualityComparer<T>
    {
        private System.Func<T, T, bool> EqualityLambda { get; set; }

        public LambdaEqualityComparer(System.Func<T, T, bool> del)
        {
            EqualityLambda = del;
        }

        #region IEqualityComparer<T> Members

        public bool Equals(T left, T right)
        {
            return EqualityLambda.Invoke(left, right);
        }

        public int GetHashCode(T value)
        {
            // Every value hashes to 0, so hash-based callers put all items in one bucket and
            // decide equality only through the lambda.
            return 0;
        }

        #endregion
    }
}
