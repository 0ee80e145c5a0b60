/*
 * A high- or low-priority filter that keeps the priority level from the XML. FilterManager sets
 * the type to high for level 1 and to low otherwise.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    using SeldeVan.Waf.LoggedProductData.Common;

    public class PrioritizedFilter : Filter
    {
        public int Priority { get; private set; }

        public PrioritizedFilter(int order, int priority, FilterType type, string description, string filterId, FilterNodeType? nodeType)
        {
            this.Order = order;
            this.Priority = priority;
            this.FilterType = type;
            this.Description = description;
            this.ID = filterId;
            this.FilterNodeType = nodeType;
        }
    }
}
