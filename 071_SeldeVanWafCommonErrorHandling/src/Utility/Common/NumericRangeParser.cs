using System.Collections.Generic;
using System.Linq;

namespace SeldeVan.Waf.Utility.Common
{
    /// <summary>
    /// Reads a code list of the error mapping ("1123", "1000-1099", "1123,1200-1210") into the numbers it names.
    /// A part that is not a number throws <see cref="System.FormatException"/>.
    /// </summary>
    internal static class NumericRangeParser
    {
        internal static IEnumerable<int> GetRange(string ranges)
        {
            return ranges.Split(',').SelectMany(
                part =>
                    {
                        var bounds = part.Split('-');
                        int from = int.Parse(bounds[0].Trim());
                        int to = bounds.Length > 1 ? int.Parse(bounds[1].Trim()) : from;
                        return Enumerable.Range(from, to - from + 1);
                    });
        }
    }
}
