/*
 * A plain text record for one software or hardware part: its number, description, part type and
 * status.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    public class SwHwPart
    {
        public string SwHwPartNo { get; set; }

        public string Description { get; set; }

        public string PartType { get; set; }

        public string Status { get; set; }
    }
}
