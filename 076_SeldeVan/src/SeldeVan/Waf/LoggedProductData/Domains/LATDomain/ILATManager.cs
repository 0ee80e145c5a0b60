using esw.torronix.com.loggedproductinfo.Item1_4;
using System;
using SeldeVan.Waf.LoggedProductData.Common;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;

namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    public interface ILATManager
    {
        /// <summary>
        /// Creates a LAT Object from readout data including filter rules
        /// </summary>
        void CreateLATObject(LATReadoutData readoutData, LATSessionData sessionData);

        /// <summary>
        /// Saves the created LAT-Object
        /// </summary>
        void SaveLATObject();

        /// <summary>
        /// Opens an existing LAT Object that contains filtered readout data
        /// </summary>
        Boolean OpenLATObject();

        /// <summary>
        /// Removes the LAT Object
        /// </summary>
        void RemoveLATObject();

        /// <summary>
        /// Export the complete LAT XML
        /// </summary>
        Boolean ExportLATXML(string exportFilePath, DateTime? sendTime = null);

        /// <summary>
        /// add filtered paramters to the existing LAT Object that contains non-filtered data
        /// </summary>
        void AddReadoutData(LATReadoutData readoutData, ReadoutStatistics statistics);

        /// <summary>
        /// Set Dump Type
        /// </summary>
        void SetDumpType(DumpType dumpType);

        /// <summary>
        /// create LAT new object with mandatory filter parameters readout data
        /// </summary>
        void CreateMandatoryLATObject(LATReadoutData readoutData, LATSessionData sessionData);

        /// <summary>
        /// Save Combined LAT XML 
        /// </summary>
        Boolean ExportMandatoryLATXML(string exportFilePath);

        /// <summary>
        /// Save Readout data for mandatory parameter
        /// </summary>
        void AddReadoutDataForMandatory(LATReadoutData readoutData);

        /// <summary>
        /// Generates the temp file path to export LAT xml file
        /// </summary>
        String GenerateExportFilePath();
    }
}
