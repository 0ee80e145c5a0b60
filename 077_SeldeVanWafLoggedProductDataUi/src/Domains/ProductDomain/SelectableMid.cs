/*
 * Wraps a product-service node with a display label and a tick state for selection lists, and
 * records whether any label could be found; the label is worked out once in the constructor
 * through GetDescription.
 */
using System;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Ui.Common.Extensions.ProductService;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain
{
    public class SelectableMid
    {
        public SelectableMid(Node node) : this(node, false) { }
        public SelectableMid(Node node, bool isSelected)
        {
            if (node == null) { throw new ArgumentNullException("node"); }

            // Node must be assigned before GetDescription runs, since that method reads it and
            // also sets DescriptionIsMissing.
            this.Node = node;

            this.Description = this.GetDescription();

            this.IsSelected = isSelected;
        }

        public Node Node { get; private set; }

        /// <summary>
        /// Assigning Description later does not recompute DescriptionIsMissing.
        /// </summary>
        public string Description { get; set; }

        public bool DescriptionIsMissing { get; private set; }
        public bool IsSelected { get; set; }


        private string GetDescription()
        {
            string result = this.Node.GetControlUnitDescription();
            if (string.IsNullOrEmpty(result))
            {
                foreach (var hc in this.Node.HardwareComponents)
                {
                    // Only the first component whose Module is exactly "MAINHW" or "HW"
                    // (case-sensitive) is used; the break stops the search even if that
                    // component's caption is empty.
                    if (hc.Module == "MAINHW" || hc.Module == "HW")
                    {
                        if (!string.IsNullOrEmpty(hc.Description))
                        {
                            result = hc.Description;
                        }
                        else
                        {
                            result = hc.Caption;
                        }
                        break;
                    }
                }

            }
            // The result can still be null or empty, e.g. when no component matches or the chosen
            // caption is empty.
            if (string.IsNullOrEmpty(result))
            {
                this.DescriptionIsMissing = true;
            }
            else
            {
                this.DescriptionIsMissing = false;
            }
            return result;
        }
    }
}
