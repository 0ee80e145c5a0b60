/*
 * Base class for the mandatory, prioritized, include and exclude filters. It holds values read
 * from the filter XML, which only subclasses can set, and gives defaults that MandatoryFilter
 * narrows.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    using System.Collections.Generic;
    using SeldeVan.Waf.LoggedProductData.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

    public abstract class Filter : IFilter
    {
        public string ID { get; protected set; }

        public string Description { get; protected set; }

        public FilterType FilterType { get; protected set; }

        public FilterNodeType? FilterNodeType { get; protected set; }

        /// <summary>
        /// Position given by FilterManager, counting from 1 across all filter kinds in run order.
        /// </summary>
        public int Order { get; protected set; }

        public List<string> FilterRules { get; protected set; }

        /// <summary>
        /// True only when FilterRules is set and non-empty. Of the filter classes here, only
        /// MandatoryFilter assigns rules.
        /// </summary>
        public bool HasRule()
        {
            if (this.FilterRules != null)
            {
                if (this.FilterRules.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// By default every product passes. MandatoryFilter overrides this to check its rules.
        /// </summary>
        public virtual bool IsValidToRunOnProduct(LPDProduct product)
        {
            return true;
        }

        public override string ToString()
        {
            return string.Format("{0}, ID: {1}", this.Description, this.ID);
        }
    }
}
