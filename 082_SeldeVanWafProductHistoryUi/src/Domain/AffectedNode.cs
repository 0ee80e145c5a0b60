/*
 * Holds one node as it appears in a before/after comparison, with its identifiers, ECU description
 * and serial number, comparison state and software/hardware parts.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    public class AffectedNode
    {
        public string NodeId { get; set; }
        public string EcuDescription { get; set; }
        public string EcuSerialNumber { get; set; }
        public NodeComparisonState BeforeAfter { get; set; }
        /// <summary>
        /// Builds a new one-element list holding this node on every get, so a single node can be
        /// bound where a list is expected.
        /// </summary>
        public IList<AffectedNode> AsItemsSource => new List<AffectedNode> { this };
        public IList<SwHwPart> SwHwParts { get; set; }
        public string NodeTemplateId { get; set; }
    }
}
