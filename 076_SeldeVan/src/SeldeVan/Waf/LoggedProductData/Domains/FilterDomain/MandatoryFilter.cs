/*
 * A filter whose rules decide which products it runs on. FilterManager creates it for mandatory
 * entries, passing rules read from the XML. IsValidToRunOnProduct then matches those rule names
 * against the product's US13, US14 and EURO6 flags.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    using System.Collections.Generic;
    using SeldeVan.Waf.LoggedProductData.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

    public class MandatoryFilter : Filter
    {
        public MandatoryFilter(int order, List<string> rules, FilterType type, string description, string filterId, FilterNodeType? nodeType)
        {
            this.Order = order;
            this.FilterType = type;
            this.Description = description;
            this.ID = filterId;
            this.FilterNodeType = nodeType;
            this.FilterRules = rules;
        }

        /// <summary>
        /// True when any flag the product has is matched by a rule with the same FilterRule name.
        /// For example, rules [US14] on a product that is only US13 give false. Null rules let
        /// every product through, while an empty list lets none through.
        /// </summary>
        public override bool IsValidToRunOnProduct(LPDProduct product)
        {
            if (this.FilterRules == null)
            {
                return base.IsValidToRunOnProduct(product);
            }

            if (product.IsUS13)
            {
                if (this.FilterRules.Find(r => r == FilterRule.US13.ToString()) != null)
                {
                    return true;
                }
            }

            if (product.IsUS14)
            {
                if (this.FilterRules.Find(r => r == FilterRule.US14.ToString()) != null)
                {
                    return true;
                }
            }

            if (product.IsEURO6)
            {
                if (this.FilterRules.Find(r => r == FilterRule.EURO6.ToString()) != null)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
