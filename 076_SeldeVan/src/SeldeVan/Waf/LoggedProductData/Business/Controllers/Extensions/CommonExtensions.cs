/*
 * Maps readout and product data into the shapes used by the LAT, authorization and domain layers.
 * Readout types become dump types and authorization tasks. Node ids become LAT node ids, and users
 * become product users. Revision strings are parsed into Revision objects. Hardware, software and
 * data lists are split by their trimmed, upper-cased Module value into main and extra parts. The
 * private ConvertProductInfo overloads and the Convert methods do the per-item conversion. Null
 * lists yield null for single results and an empty list for list results.
 */
using SeldeVan.Waf.LoggedProductData.Common;
using SeldeVan.Waf.LoggedProductData.Domains.AuthorizationDomain;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Domains.UserDomain;
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.LoggedProductData.Business.Controllers.Extensions
{

    /// <summary>
    /// Common extensions
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// extend Common ReadoutType to Domain DumpType
        /// </summary>
        /// <param name="readoutType"></param>
        /// <returns></returns>
        public static DumpType ToLatDumpType(this ReadoutType readoutType)
        {
            DumpType dumpType;
            switch (readoutType)
            {
                case ReadoutType.Priority:
                    dumpType = DumpType.Automatic;
                    break;
                case ReadoutType.Full:
                    dumpType = DumpType.FullDump;
                    break;

                case ReadoutType.Selected:
                    dumpType = DumpType.SelectedDump;
                    break;

                // Any value not handled above, including new enum members, falls back to
                // Automatic, the same as Priority.
                default:
                    dumpType = DumpType.Automatic;
                    break;

            }
            return dumpType;
        }

        /// <summary>
        /// Extend the ReadoutType to task type
        /// </summary>
        /// <param name="readoutType"></param>
        /// <returns></returns>
        public static Tasks ToAuthorizationTaskType(this ReadoutType readoutType)
        {
            Tasks task;
            switch (readoutType)
            {
                case ReadoutType.Full:
                    task = Tasks.ReadoutManualData;
                    break;
                case ReadoutType.Selected:
                    task = Tasks.ReadoutManualData;
                    break;
                // Every readout type other than Full and Selected, Priority included, maps to the
                // automatic readout task.
                default:
                    task = Tasks.ReadoutAutomaticData;
                    break;
            }
            return task;
        }

        /// <summary>
        /// extend NodeId to LatNodeId
        /// </summary>
        /// <param name="nodeid"></param>
        /// <returns></returns>
        public static LatNodeId CreateLatNodeId(this NodeId nodeid)
        {
            LatNodeId LatnodeId;

            // A Tea2PlusNodeId is copied field by field into a new LatNodeName. Anything else is
            // cast to Tea2NodeId, so another subtype throws InvalidCastException. A null nodeid
            // reaches the cast and then throws on Mid.
            if (nodeid is Tea2PlusNodeId)
            {
                // it is a TEA2+ logged unit
                Tea2PlusNodeId tea2plusnodeid = (Tea2PlusNodeId)nodeid;
                LatnodeId = new LatTea2PlusNodeId()
                                {
                                    NodeName = new LatNodeName
                                                   {
                                                       Family = tea2plusnodeid.NodeName.Family,
                                                       Position = tea2plusnodeid.NodeName.Position,
                                                       Type = tea2plusnodeid.NodeName.Type
                                                   }
                                };
            }
            else
            {
                // it is a TEA2 logged unit
                Tea2NodeId tea2nodeid = (Tea2NodeId)nodeid;
                LatnodeId = new LatTea2NodeId { Mid = tea2nodeid.Mid };

            }
            return LatnodeId;
        }

        /// <summary>
        /// Create ProductUser object
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public static ProductUser CreateProductUser(this User user)
        {
            // The four user fields are passed straight to ProductUser, and a null user throws
            // here.
            ProductUser PUser = new ProductUser(user.UserId, user.DealerId, user.ClientId, user.Language);
            return PUser;
        }

        /// <summary>
        /// Create Revision object
        /// </summary>
        /// <param name="revision"></param>
        /// <returns></returns>
        public static Revision CreateRevision(this string revision)
        {
            //  validate 
            if (string.IsNullOrEmpty(revision) || revision.Length != 3)
                return null;

            // Only a string of exactly three characters gets this far, for example "X12", where
            // "X" is the stage and "12" the issue.
            Revision revi = new Revision();

            // Enum.Parse ignores case and also accepts a digit as a numeric value. A first
            // character that is neither a Stage name nor a number throws, and the catch turns that
            // into null.
            try
            {
                // Parse Stage Enum
                revi.stage = (Stage)Enum.Parse(typeof(Stage), revision.Substring(0, 1).ToString(), true);

                // Parse Issue
                revi.issue = revision.Substring(1, 2);
            }
            catch (Exception)
            {
                revi = null;
            }
            

            return revi;
        }

        /// <summary>
        /// Get Main hardware components
        /// </summary>
        /// <param name="HardwareComponents"></param>
        /// <returns></returns>
        public static Hardware GetMainHardware(this List<ProductHardware> HardwareComponents)
        {
            if (HardwareComponents == null)
                return null;

            // List.Find returns null when no element matches, and ConvertHardware is an extension
            // method that returns null for null, so no match gives null. A Module of " mainhw "
            // matches after Trim and ToUpper.
            return HardwareComponents.Find(
                    delegate(ProductHardware prod_hw)
                    {
                        return (prod_hw.Module.Trim().ToUpper() == "MAINHW");
                    }).ConvertHardware();
        }

        /// <summary>
        /// Get extra hardware components
        /// </summary>
        /// <param name="HardwareComponents"></param>
        /// <returns></returns>
        public static List<Hardware> GetExtraHardware(this List<ProductHardware> HardwareComponents)
        {
            // A null list gives an empty list rather than null, unlike GetMainHardware.
            if (HardwareComponents == null)
                return new List<Hardware>();

            // Every element whose Module is not MAINHW counts as extra, so main and extra together
            // cover the whole list.
            return HardwareComponents.FindAll(
                    delegate(ProductHardware prod_hw)
                    {
                        return (prod_hw.Module.Trim().ToUpper() != "MAINHW");
                    }).ConvertProductInfo();
        }

        /// <summary>
        /// Get Software components
        /// </summary>
        /// <param name="SoftwareComponents"></param>
        /// <returns></returns>
        public static Software GetMainSoftware(this List<ProductSoftware> SoftwareComponents)
        {
            if (SoftwareComponents == null)
                return null;

            // The main software is the first element whose trimmed, upper-cased Module is "MSW",
            // or null if there is none.
            return SoftwareComponents.Find(
                    delegate(ProductSoftware prod_sw)
                    {
                        return (prod_sw.Module.Trim().ToUpper() == "MSW");
                    }).ConvertSoftware();
        }

        /// <summary>
        /// Get the extra software components
        /// </summary>
        /// <param name="SoftwareComponents"></param>
        /// <returns></returns>
        public static List<Software> GetExtraSoftware(this List<ProductSoftware> SoftwareComponents)
        {
            if (SoftwareComponents == null)
                return new List<Software>();

            return SoftwareComponents.FindAll(
                    delegate(ProductSoftware prod_sw)
                    {
                        return (prod_sw.Module.Trim().ToUpper() != "MSW");
                    }).ConvertProductInfo();
        }

        /// <summary>
        /// Get TEA2/TEA2PLUS software components
        /// </summary>
        /// <param name="productNode">ProductNode</param>
        /// <returns>List of Software objects</returns>
        public static List<Software> GetTea2Software(this ProductNode productNode)
        {
            // Software entries come first and data entries after, each in list order. A null
            // productNode throws on the first property access.
            List<Software> tea2Softwares = new List<Software>();

            if (productNode.SoftwareList != null)
                tea2Softwares.AddRange(productNode.SoftwareList.ConvertProductInfo());
            
            if (productNode.DataList != null)
            {
                // Add the data parts as software
                foreach (DataComponent dataComponent in productNode.DataList.ConvertProductInfo())
                {
                    // Each data component is rewrapped as a Software built from its revision, part
                    // number, SWType and SWNumber.
                    tea2Softwares.Add(new Software(dataComponent.Revision, dataComponent.PartNumber, dataComponent.SWType, dataComponent.SWNumber));
                }
            }
            return tea2Softwares;
        }

        /// <summary>
        /// Get TEA2/TEA2PLUS hardware components
        /// </summary>
        /// <param name="HardwareComponents"></param>
        /// <returns></returns>
        public static Hardware GetTea2MainHardware(this List<ProductHardware> HardwareComponents)
        {
            if (HardwareComponents == null)
                return null;

            // TEA2 main hardware is keyed on "HW" rather than "MAINHW".
            return HardwareComponents.Find(
                    delegate(ProductHardware prod_hw)
                    {
                        return (prod_hw.Module.Trim().ToUpper() == "HW");
                    }).ConvertHardware();
        }

        /// <summary>
        /// Get the data components from TEA2/TEA2PLUS
        /// </summary>
        /// <param name="DataComponents"></param>
        /// <returns></returns>
        public static List<DataComponent> GetDataList(this List<ProductData> DataComponents)
        {
            if (DataComponents == null)
                return new List<DataComponent>();

            return DataComponents.FindAll(
                    delegate(ProductData prod_data)
                    {
                        // The comparison is exact, so "DATAPATCH" entries are not included here;
                        // they are returned only by GetDataPatchList.
                        return (prod_data.Module.Trim().ToUpper() == "DATA");
                    }).ConvertProductInfo();

        }

        /// <summary>
        /// Get the data patch components from TEA2/TEA2PLUS
        /// </summary>
        /// <param name="DataComponents"></param>
        /// <returns></returns>
        public static List<DataComponent> GetDataPatchList(this List<ProductData> DataComponents)
        {
            if (DataComponents == null)
                return new List<DataComponent>();

            return DataComponents.FindAll(
                    delegate(ProductData prod_data)
                    {
                        return (prod_data.Module.Trim().ToUpper() == "DATAPATCH");
                    }).ConvertProductInfo();

        }

        #region PRIVATE METHODS

        private static List<DataComponent> ConvertProductInfo(this List<ProductData> DataComponents)
        {
            List<DataComponent> convertedDataComponents = new List<DataComponent>();
            if (DataComponents == null)
                return convertedDataComponents;

            foreach (ProductData prodData in DataComponents)
            {
                // ConvertData returns null only for a null element, so null entries in the list
                // are dropped rather than failing.
                DataComponent dataComponent = prodData.ConvertData();
                if (dataComponent != null)
                    convertedDataComponents.Add(dataComponent);
            }

            return convertedDataComponents;
        }

        private static List<Software> ConvertProductInfo(this List<ProductSoftware> productSoftwareList)
        {
            List<Software> convertedProductSoftwareList = new List<Software>();
            if (productSoftwareList == null)
                return convertedProductSoftwareList;
            foreach (ProductSoftware productSoftware in productSoftwareList)
            {
                Software software = productSoftware.ConvertSoftware();
                if (software != null)
                    convertedProductSoftwareList.Add(software);
            }
            
            return convertedProductSoftwareList;
        }

        private static List<Hardware> ConvertProductInfo(this List<ProductHardware> productHardwareList)
        {
            List<Hardware> convertedProductHardware = new List<Hardware>();
            if (productHardwareList == null)
                return convertedProductHardware;

            foreach (ProductHardware productHardware in productHardwareList)
            {
                Hardware hardware = productHardware.ConvertHardware();
                if (hardware != null)
                    convertedProductHardware.Add(hardware);
            }

            return convertedProductHardware;
        }

        private static Hardware ConvertHardware(this ProductHardware hardware)
        {
            // CreateRevision returns null for a revision that is not three characters or has an
            // unknown stage. The Hardware is still built, with a null revision.
            if (hardware != null)
                return new Hardware(hardware.Revision.CreateRevision(), hardware.PartNumber, hardware.Module, hardware.SerialNumber, hardware.Description, hardware.Caption);
            else
                return null;
        }

        private static Software ConvertSoftware(this ProductSoftware software)
        {
            if (software != null)
                return new Software(software.Revision.CreateRevision(), software.PartNumber, software.Module, software.PartNumber);
            else
                return null;
        }

        private static DataComponent ConvertData(this ProductData data)
        {
            if (data != null)
                return new DataComponent(data.Revision.CreateRevision(), data.PartNumber, data.Module, data.PartNumber);
            else
                return null;
        }

        #endregion
    }
}
