/*
 * Maps a node ID to the part number of that node's main software module. The lookup is built once
 * from the session's nodes and is keyed by the node ID's string form; nodes without a NodeId are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    internal class MainSoftwarePartNumberLookup : IMainSoftwarePartNumberLookup
    {
        private readonly ILookup<string, HwSwModule> mainSoftwareLookup;

        public MainSoftwarePartNumberLookup(IEnumerable<Node> sessionNodes)
        {
            if (sessionNodes == null) throw new ArgumentNullException("sessionNodes");

            mainSoftwareLookup = CreateMainSoftwareLookup(sessionNodes);
        }

        #region IMainSoftwarePartNumberLookup Members

        public string LookUpMainSoftwarePartNumberFor(NodeId nodeId)
        {
            var nodeIdString = nodeId.ToString();
            // A missing key gives an empty group, so FirstOrDefault is null and the result is an
            // empty string. If several nodes share an ID, only the first node's module counts.
            var mainSw = mainSoftwareLookup[nodeIdString].FirstOrDefault();

            if (mainSw == null)
            {
                return string.Empty;
            }

            return mainSw.PartNo;
        }

        #endregion

        private static ILookup<string, HwSwModule> CreateMainSoftwareLookup(IEnumerable<Node> sessionNodes)
        {
            var mainSoftwareLookup = sessionNodes.Where(node => node.NodeId != null)
                                                 .ToLookup(node => node.NodeId.ToString(), FindMainSoftwareModule);

            return mainSoftwareLookup;
        }

        private static HwSwModule FindMainSoftwareModule(Node node)
        {
            // Takes the first module that has a non-empty part number and type "MSW", or null if
            // there is none; the lookup stores that value as the node's element.
            var mainSw = node.HwSwModules.FirstOrDefault(module => !string.IsNullOrEmpty(module.PartNo) && module.ModuleType == "MSW");
            return mainSw;
        }
    }
}
