/*
 * Orders IVersion objects by their dot-separated Number strings, comparing the segments as
 * integers from left to right until one side is larger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.UpdateInformation.Entities;

namespace SeldeVan.Waf.UpdateInformation.Helpers
{
  /// <summary>
  /// Version comparer.
  /// </summary>
  public class VersionComparer : IComparer<IVersion>
  {
    public int Compare(IVersion x, IVersion y)
    {
      return this.Compare(x.Number, y.Number);
    }

    private int Compare(string x, string y)
    {
      // get out early for simple equality
      if (x == y)
      {
        return 0;
      }
      // Missing or non-numeric segments count as 0, so "1.2" equals "1.2.0" and "1.x" equals
      // "1.0"; for "1.10" against "1.9" the second segment gives 10 > 9 and the result is 1.
      var xl = x.Split('.');
      var yl = y.Split('.');
      int count = xl.Length > yl.Length ? xl.Length : yl.Length;
      for (int n = 0; n < count; n++)
      {
        int xp;
        if (!int.TryParse(xl.ElementAtOrDefault(n), out xp))
        {
          xp = 0;
        }
        int yp;
        if (!int.TryParse(yl.ElementAtOrDefault(n), out yp))
        {
          yp = 0;
        }
        if (xp > yp)
        {
          return 1;
        }
        if (yp > xp)
        {
          return -1;
        }
      }
      return 0;
    }
  }
}
