/*
 * Fills in descriptions for selectable MIDs whose description is flagged as missing. It builds a
 * fallback label from the node's identifier, using localized field names from Texts. Items are
 * changed in place and the same list instance is returned, so callers holding the list see the
 * updates.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Properties;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.Utility;

namespace SeldeVan.Waf.LoggedProductData.Ui.Presenters.Extensions
{
    public static class Extensions
    {
        public static List<SelectableMid> WithUpdatedMissingDescriptions(this List<SelectableMid> midList)
        {
            List<SelectableMid> missingDescriptionMids = midList.FindAll(p => p.DescriptionIsMissing);

            foreach (var missingDescriptionMid in missingDescriptionMids)
            {
                // Tea2PlusNodeId is tested first. Node IDs of any other type keep their existing
                // description.
                if (missingDescriptionMid.Node.NodeId is Tea2PlusNodeId)
                {
                    missingDescriptionMid.Description = UpdateTea2PlusDescription(missingDescriptionMid.Node.NodeId as Tea2PlusNodeId);
                }
                else if (missingDescriptionMid.Node.NodeId is Tea2NodeId)
                {
                    missingDescriptionMid.Description = UpdateTea2Description(missingDescriptionMid.Node.NodeId as Tea2NodeId);
                }
            }

            return midList;
        }

        private static string UpdateTea2PlusDescription(Tea2PlusNodeId nodeId)
        {
            string Position = Texts.strPosition;
            string Family = Texts.strFamily;
            string Type = Texts.strType;

            // Produces, for example, "<family label>: 12, <type label>: 3, <position label>: 1",
            // with the labels taken from the localized resources.
            string missingDescription = String.Format("{0}: {1}, {2}: {3}, {4}: {5}", Family, nodeId.NodeName.Family, Type, nodeId.NodeName.Type, Position, nodeId.NodeName.Position);
            return missingDescription;
        }

        private static string UpdateTea2Description(Tea2NodeId nodeId)
        {
            string MID = Texts.strMID;

            // The fallback shows only the MID value after its localized label.
            string missingDescription = String.Format("{0}: {1}", MID, nodeId.Mid);
            return missingDescription;
        }
    }
}
