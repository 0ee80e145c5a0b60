using esw.torronix.com.loggedproductinfo.Item1_4;

namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    public interface ILatFileSerializer
    {
        /// <summary>
        /// Deserializes the given LPD file to the LPD Object
        /// </summary>
        LoggedProductInfo Deserialize(string filePath);

        /// <summary>
        /// Serializes the given LPD Object to LPD XML file
        /// </summary>
        void Serialize(string filePath, LoggedProductInfo content, bool disableformatting = false);

        /// <summary>
        /// Removes the given LPD file
        /// </summary>
        void RemoveFile(string filePath);
    }
}
