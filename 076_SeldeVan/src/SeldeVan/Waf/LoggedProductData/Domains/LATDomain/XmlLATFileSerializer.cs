namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    using System;
    using System.IO;

    using SeldeVan.Baf.Utility.Tracing;
    using esw.torronix.com.loggedproductinfo.Item1_4;
    using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Extensions;

    /// <summary>
    /// This utility class is responsible for the serialization and deserialization of log files using only XML.
    /// </summary>
    public class XmlLatFileSerializer : ILatFileSerializer
    {        
        #region ILatFileUtility Members

        /// <summary>
        /// Deserialize the LastProductInfo XML file and return the root element
        /// </summary>
        /// <param name="filePath">The file path of the lat file.</param>
        public LoggedProductInfo Deserialize(string filePath)
        {
            return XRootNamespace.Load(filePath).LoggedProductInfo;
        }

        #endregion

        public void Serialize(string filePath, LoggedProductInfo content, bool disableformatting = false)
        {
            var option = System.Xml.Linq.SaveOptions.None;

            if (disableformatting)
            {
                option = System.Xml.Linq.SaveOptions.DisableFormatting;
            }
            
            var folder = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            var cleanedElement = content.CleanElement();
            using (var fileStream = CreateFileStream(filePath))
            {
                cleanedElement.Untyped.Save(fileStream, option);
            }
        }

        protected virtual Stream CreateFileStream(string filePath)
        {
            return new FileStream(filePath, FileMode.Create);
        }

        public void RemoveFile(string filePath)
        {
            try
            {
                File.Delete(filePath);
            }
            catch(Exception ec)
            {
                Tracer.TraceWarning("Cannot remove file {0}. Message: {1}", filePath, ec.Message);
            }
        }
    }
}
