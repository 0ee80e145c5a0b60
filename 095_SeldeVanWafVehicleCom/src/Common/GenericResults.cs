/*
 * Read-only, indexable wrapper over a list of results, which subclasses specialise by element
 * type. Equality and hash code both follow the element sequence in order, so two wrappers holding
 * equal items in the same order compare equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Common
{
  public abstract class GenericResults <TElementType> : IEnumerable<TElementType>
  {
    #region Constructors

    /// <summary>
    /// A null list becomes an empty one, so Count and enumeration never see null. A non-null list
    /// is kept, not copied, so later changes to it by the caller show through.
    /// </summary>
    protected GenericResults(List<TElementType> results)
    {
      if (results == null)
      {
        list = new List<TElementType>();
      }
      else
      {
        list = results;
      }
    }

    #endregion

    #region Public methods

    public override bool Equals(Object other)
    {
      return this.Equals(other as GenericResults<TElementType>);
    }

    public bool Equals(GenericResults<TElementType> other)
    {
      if (other == null)
      {
        return false;
      }
      else
      {
        return this.list.SequenceEqual(other.list);
      }
    }

    public IEnumerator<TElementType> GetEnumerator()
    {
      return this.list.GetEnumerator();
    }

    public override int GetHashCode()
    {
      int hash = 17;
      foreach (TElementType item in this.list)
      {
        // Order-sensitive mix: for item hashes a then b the result is (17*31+a)*31+b, wrapping on
        // overflow, and null items contribute zero through the default comparer.
        hash = unchecked(hash * 31 + EqualityComparer<TElementType>.Default.GetHashCode(item));
      }
      return hash;
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.list.GetEnumerator();
    }

    #endregion

    #region Public properties

    public int Count
    {
      get { return list.Count; }
    }

    public TElementType this[int index]
    {
      get { return list[index]; }
    }

    #endregion


    #region Member fields

    protected List<TElementType> list;

    #endregion
  }
}
