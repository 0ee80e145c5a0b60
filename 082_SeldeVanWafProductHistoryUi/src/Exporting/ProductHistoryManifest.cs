/*
 * Reads and writes the XML manifest that goes with an exported product history: application, file
 * format version, creation time and product. Product and Chassis are the serialized form of the
 * product. ProductIdentification converts between them and the domain type in both directions, so
 * the rest of the code never handles the XML shapes. Load and Save use one static
 * DataContractSerializer on a caller-supplied stream and leave that stream open.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    /// <summary>
    /// An empty namespace keeps the manifest's XML elements unqualified; Product and Chassis below
    /// use the same setting.
    /// </summary>
    [DataContract(Namespace = "")]
    internal class ProductHistoryManifest
    {
        /// <summary>
        /// A single serializer instance is shared by every load and save.
        /// </summary>
        private static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(ProductHistoryManifest));

        [DataMember]
        public String Application { get; set; }

        [DataMember]
        public String FileFormatVersion { get; set; }

        [DataMember]
        public DateTime Created { get; set; }

        [DataMember]
        public Product Product { get; set; }

        /// <summary>
        /// Not a data member. Each get builds a new ProductIdentification from Product, and each
        /// set replaces Product, so edits made to a returned object are not stored.
        /// </summary>
        public ProductIdentification ProductIdentification
        {
            get { return ToProductIdentification(Product); }
            set { Product = ToProduct(value); }
        }
        
        /// <summary>
        /// Null maps to null, and a missing Chassis gives a null ChassisId. ToProduct mirrors this,
        /// so values round-trip both ways.
        /// </summary>
        private static ProductIdentification ToProductIdentification(Product product)
        {
            if (product == null)
            {
                return null;
            }

            return new ProductIdentification
            {
                Vin = product.Vin,
                ChassisId = product.Chassis == null ? null : new ChassisId { ChassisSeries = product.Chassis.Series, ChassisNumber = product.Chassis.Number }
            };
        }

        private static Product ToProduct(ProductIdentification value)
        {
            if (value == null)
            {
                return null;
            }

            return new Product
            {
                Vin = value.Vin,
                Chassis = value.ChassisId == null ? null : new Chassis { Series = value.ChassisId.ChassisSeries, Number = value.ChassisId.ChassisNumber }
            };
        }

        /// <summary>
        /// Casts the deserialized root, so a stream holding a different root fails either in
        /// ReadObject or in the cast.
        /// </summary>
        public static ProductHistoryManifest Load(Stream stream)
        {
            return (ProductHistoryManifest)serializer.ReadObject(stream);
        }

        public void Save(Stream stream)
        {
            serializer.WriteObject(stream, this);
        }
    }

    [DataContract(Namespace = "")]
    internal class Product
    {
        [DataMember]
        public Chassis Chassis { get; set; }

        [DataMember]
        public String Vin { get; set; }
    }

    [DataContract(Namespace = "")]
    internal class Chassis 
    {
        [DataMember]
        public String Series { get; set; }

        [DataMember]
        public String Number { get; set; }
    }
}
