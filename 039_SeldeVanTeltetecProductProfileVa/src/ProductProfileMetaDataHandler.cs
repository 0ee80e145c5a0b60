/*
 * Supplies and saves the CurrentConfiguration record. Loading ignores the path and returns a new
 * default each time, while saving serializes the record as XML to the path.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SeldeVan.Teltetec.ProductProfileValidater.Domain;

namespace SeldeVan.Teltetec.ProductProfileValidater
{
    public class ProductProfileMetaDataHandler : IProductProfileMetaDataHandler
    {
        public CurrentConfiguration GetCurrentConfiguration(string filePath)
        {
            CurrentConfiguration config = new CurrentConfiguration();
            {
                config.LastCheck = DateTime.MinValue;
                // The checksum is the literal text "null", not a null reference.
                config.CheckSum = "null";
            };
            return config;
        }

        public void UpdateCurrentConfiguration(CurrentConfiguration config, string filePath)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CurrentConfiguration));

                // StreamWriter replaces an existing file. Errors are caught and discarded, so the
                // caller gets no signal if the write fails.
                using (StreamWriter writer = new StreamWriter(filePath))
                {
                    serializer.Serialize(writer, config);
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
