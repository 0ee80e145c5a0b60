/*
 * A filter built from a filter set's include entries. The constructor copies its arguments into
 * the base properties and leaves FilterRules null.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    using SeldeVan.Waf.LoggedProductData.Common;

    public class IncludeFilter : Filter
    {
        public IncludeFilter(int order, FilterType type, string description, string filterId, FilterNodeType? nodeType)
        {
            this.Order = order;
            this.FilterType = type;
            this.Description = description;
            this.ID = filterId;
            this.FilterNodeType = nodeType;
        }
    }
}
