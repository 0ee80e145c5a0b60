/*
 * Parses node ID strings into NodeId objects. It returns a dictionary from each parseable input
 * string to its parsed ID and leaves out strings that match neither pattern.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    public class NodeIdStringParser : INodeIdStringParser
    {
        #region INodeIdStringParser Members

        public IDictionary<string, NodeId> TryParseAll(IEnumerable<string> nodeIdStrings)
        {
            // Distinct runs first so a repeated string can't make ToDictionary throw on a
            // duplicate key. Null or empty entries parse to null and are filtered out.
            return nodeIdStrings.Distinct().Select(nodeIdString => new {NodeIdString = nodeIdString, NodeId = Parse(nodeIdString)})
                                .Where(x => x.NodeId != null).ToDictionary(x => x.NodeIdString, x => x.NodeId);
        }

        #endregion

        private NodeId Parse(string nodeIdString)
        {
            if (!string.IsNullOrEmpty(nodeIdString))
            {
                NodeId nodeId;

                // The all-digit form is tried first. The two anchored patterns can't both match,
                // so the order only decides which regex runs first.
                if (TryParseTea2PlusNodeId(nodeIdString, out nodeId))
                {
                    return nodeId;
                }

                if (TryParseTea2NodeId(nodeIdString, out nodeId))
                {
                    return nodeId;
                }
            }

            return null;
        }

        private bool TryParseTea2PlusNodeId(string nodeIdString, out NodeId nodeId)
        {
            bool parsed = false;

            nodeId = null;

            // One to three digits, e.g. "128", give a J1939NodeId whose Mid is that text; "1234"
            // or "12a" fail.
            var j1939Match = Regex.Match(nodeIdString, @"^(?<mid>\d{1,3})$");
            if (j1939Match.Success)
            {
                nodeId = new J1939NodeId {Mid = j1939Match.Groups["mid"].Value};
                parsed = true;
            }

            return parsed;
        }

        private bool TryParseTea2NodeId(string nodeIdString, out NodeId nodeId)
        {
            bool parsed = false;

            nodeId = null;

            // Three dot-separated groups of one to three digits, e.g. "1.2.3", give a
            // Tea2PlusNodeId with family "1", type "2" and position "3".
            Match tea2Match = Regex.Match(nodeIdString, @"^(?<family>\d{1,3})\.(?<type>\d{1,3})\.(?<position>\d{1,3})$");

            if (tea2Match.Success)
            {
                nodeId = new Tea2PlusNodeId
                             {
                                 NodeName = new NodeName
                                                {
                                                    Family = tea2Match.Groups["family"].Value,
                                                        Type = tea2Match.Groups["type"].Value,
                                                        Position = tea2Match.Groups["position"].Value
                                                }
                             };
                parsed = true;
            }

            return parsed;
        }
    }
}
