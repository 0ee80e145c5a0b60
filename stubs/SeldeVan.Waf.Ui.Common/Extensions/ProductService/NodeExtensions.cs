/*
 * Stand-in for SeldeVan.Waf.Ui.Common.Extensions.ProductService (the maker's UI framework): the control
 * unit's display text for a product-service node. A TEA2+ node (node name) shows its caption type, with
 * its description type in brackets when there is one; a MID/SA-addressed node shows its caption family.
 * Empty when the node carries no caption (callers then fall back to their own text).
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.Ui.Common.Extensions.ProductService
{
    public static class NodeExtensions
    {
        public static string GetControlUnitDescription(this Node node)
        {
            if (node == null || node.NodeCaption == null)
            {
                return string.Empty;
            }

            if (node.NodeId is Tea2PlusNodeId)
            {
                var type = node.NodeCaption.Type;
                var description = node.NodeDescription != null ? node.NodeDescription.Type : null;
                return string.IsNullOrEmpty(type) || string.IsNullOrEmpty(description)
                    ? type ?? string.Empty
                    : string.Format("{0} ({1})", type, description);
            }

            return node.NodeCaption.Family ?? string.Empty;
        }
    }
}
