using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Common;


namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    /// <summary>
    /// Represents a filter that can be applied to read out, or really for any entity.
    /// </summary>
    public interface IFilter
    {
        string ID { get; }
        string Description { get; }
        FilterType FilterType { get; }
        int Order { get; }
        FilterNodeType? FilterNodeType { get; }
        List<string> FilterRules { get; }
        
        /// <summary>
        /// Returns true if there are any read rules
        /// </summary>
        bool HasRule();
    }
}
