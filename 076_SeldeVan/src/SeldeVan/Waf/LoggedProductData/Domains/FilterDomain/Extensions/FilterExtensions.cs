using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.LoggedProductData.Common;

namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Extensions
{
    /// <summary>
    /// Reads a filter element of the filter XML into the filter domain's terms.
    /// </summary>
    public static class FilterExtensions
    {
        /// <summary>The emission rules (FilterRule names) of the filter's Rules.</summary>
        public static List<string> ExtractFilterRule(this Content.Filter filter)
        {
            if (filter.Rules == null || filter.Rules.Rule == null)
            {
                return new List<string>();
            }

            return filter.Rules.Rule.Where(r => !string.IsNullOrEmpty(r.emission)).Select(r => r.emission.Trim()).ToList();
        }

        /// <summary>The node architecture the filter is for (architecture Tea2 or Tea2Plus), null for any.</summary>
        public static FilterNodeType? ExtractFilterNodeType(this Content.Filter filter)
        {
            if (string.IsNullOrEmpty(filter.architecture))
            {
                return null;
            }

            FilterNodeType nodeType;
            if (Enum.TryParse(filter.architecture.Trim() + "NodeType", true, out nodeType))
            {
                return nodeType;
            }

            return null;
        }
    }
}
