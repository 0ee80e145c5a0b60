/*
 * A service campaign node in a tree, where each node holds its child campaigns plus a level and
 * expand and visibility flags.
 */
using System.Collections.Generic;
using System.Linq;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class Campaign : System.IComparable<Campaign>
    {
        public string ID { get; set; }

        public string AffectedControlUnit { get; set; }

        public string Description { get; set; }

        public int Level { get; set; }

        public List<Campaign> Children { get; set; }

        public bool IsExpanded { get; set; }

        public bool IsVisible { get; set; }
        
        public IEnumerable<Campaign> VisibleDescendants
        {
            // Lists in pre-order each visible child followed by its own visible descendants, so a
            // hidden child hides its whole subtree. Children must not be null.
            get { return Children.Where(x => x.IsVisible).SelectMany(x => new[] { x }.Concat(x.VisibleDescendants));}
        }


        public int CompareTo(Campaign other)
        {
            // The other ID is compared against this one, so sorting gives descending ID order.
            return other.ID.CompareTo(this.ID);
        }

        public override string ToString()
        {
            return ID + ", " + Description;
        }
    }
}
