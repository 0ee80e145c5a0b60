/*
 * Turns a node id into a name of up to three trimmed parts, family, type and position, and
 * remembers which of the two recognised id kinds it came from. A Tea2PlusNodeId supplies all three
 * parts, a Tea2NodeId supplies only its Mid, which is stored as the type, and any other id gives
 * an empty name with both kind flags false. The kind flag then selects the format of
 * VerboseIdentifier, built with localised labels, and of NodeIdString.
 */
using SeldeVan.Waf.Services.Common;
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using Common.Resources;

    public class NodeName : INodeName
    {
        private string type = string.Empty;
        private string family = string.Empty;
        private string position = string.Empty;

        public NodeName(NodeId nodeId)
        {
            string typeTemp = string.Empty;
            string familyTemp = string.Empty;
            string positionTemp = string.Empty;
            // The Tea2PlusNodeId test runs first; a null NodeName, or a null part within it,
            // leaves the matching part empty.
            if (nodeId is Tea2PlusNodeId)
            {
                Tea2PlusNodeId tea2PlusNodeId = (Tea2PlusNodeId)nodeId;
                if (tea2PlusNodeId.NodeName != null)
                {
                    if (tea2PlusNodeId.NodeName.Family != null)
                    {
                        familyTemp = tea2PlusNodeId.NodeName.Family.Trim();
                    }
                    if (tea2PlusNodeId.NodeName.Type != null)
                    {
                        typeTemp = tea2PlusNodeId.NodeName.Type.Trim();
                    }
                    if (tea2PlusNodeId.NodeName.Position != null)
                    {
                        positionTemp = tea2PlusNodeId.NodeName.Position.Trim();
                    }
                }
                isTea2Plus = true;
            }
            else if (nodeId is Tea2NodeId)
            {
                Tea2NodeId tea2NodeId = (Tea2NodeId)nodeId;
                if (tea2NodeId.Mid != null)
                {
                    // Only the type is filled for this kind; family and position stay empty.
                    typeTemp = tea2NodeId.Mid.Trim();
                }
                isTea2 = true;
            }
            this.type = typeTemp;
            this.family = familyTemp;
            this.position = positionTemp;
        }

        public string Type { get { return this.type; } }
        public string Family { get { return this.family; } }
        public string Position { get { return this.position; } }

        public bool IsEmpty
        {
            get
            {
                try
                {
                    // True when all three parts are empty, e.g. for an unrecognised id kind or a
                    // Tea2 id without a Mid.
                    return string.IsNullOrEmpty(this.family) && string.IsNullOrEmpty(this.type) && string.IsNullOrEmpty(this.position);
                }
                catch
                {
                    return false;
                }
            }
        }

        private bool isTea2Plus;

        public string VerboseIdentifier
        {
            get
            {
                string str = "";
                // Tea2Plus names show labelled family, type and position separated by commas, Tea2
                // names show the Mid label followed by the type, and any other name gives an empty
                // string.
                if (isTea2Plus)
                {
                    try
                {
                        str += UiTexts.strFamily + ": " + this.family;
                }
                catch
                {
                }
                    try
                {
                        str += ", " + UiTexts.strType + ": " + this.type;
                }
                catch
                {
                }
                    try
                {
                        str += ", " + UiTexts.strPosition + ": " + this.position;
                }
                catch
                {
                }
                }
                else if (isTea2)
                {
                    try
                    {
                        str += UiTexts.strMid + " " + this.type;
                    }
                    catch
                    {
                    }
                }
                return str;
            }
        }

        private bool isTea2;
        public bool IsTea2
        {
            get { return isTea2; }
        }
        public string NodeIdString()
        {
            if (isTea2Plus)
            {
                // Joins the parts with dots, e.g. family "A", type "B" and position "C" give
                // "A.B.C"; empty parts keep their dots, so an empty Tea2Plus name gives "..".
                return Family + "." + Type + "." + Position;
            }
            else if (IsTea2)
            {
                return Type;
            }
            return "";
        }
    }
}
