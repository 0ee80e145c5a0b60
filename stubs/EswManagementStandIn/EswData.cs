// Stand-in for the ESW management service's data: products, campaigns, jobs, orderable software, kits and parameter
// chargeability read from the data file the stand-in is started with (see EswManagement.xml for the format).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.Services.Common;

namespace EswManagementStandIn
{
    public sealed class ProductEntry
    {
        public Product Product { get; set; }
        public string RegistrationNumber { get; set; }
        public string CountryOfOperation { get; set; }
        public string ModelId { get; set; }
        public bool Rmi { get; set; }
        public List<CampaignUpdate> Campaigns { get; set; }
        public List<Job> CachedJobs { get; set; }
        public List<Job> JobsToReport { get; set; }
        public List<IswJobEntry> IswJobs { get; set; }
        public List<SoftwareEntry> Software { get; set; }
        public List<KitInfoResponse> Kits { get; set; }
    }

    /// <summary>Software that an order (operation, with its campaign/kit number if given) for the node with the MID (a
    /// TEA2+ node: its family-type-position name) gets: its size to download and its chargeability.</summary>
    public sealed class SoftwareEntry
    {
        public Operation Operation { get; set; }
        public string Parameter { get; set; }
        public string Mid { get; set; }
        public string Description { get; set; }
        public long Size { get; set; }
        public bool Chargeable { get; set; }
        public string CommercialPartNumber { get; set; }
    }

    /// <summary>An in-service software job: files (in the data file's folder) to transfer to a node.</summary>
    public sealed class IswJobEntry
    {
        public IswJob Job { get; set; }
        public List<string> Files { get; set; }
        public bool Cached { get; set; }
        public bool UpdateRequired { get; set; }
        public TransferType TransferType { get; set; }
    }

    public sealed class ChargeabilityEntry
    {
        public string CompanyCode { get; set; }
        public string ParameterCode { get; set; }
        public string CommercialPartNumber { get; set; }
        public bool Chargeable { get; set; }
    }

    public sealed class EswData
    {
        public List<ProductEntry> Products { get; private set; }
        public List<ChargeabilityEntry> Chargeability { get; private set; }
        /// <summary>Where the in-service software jobs' files are: the data file's folder.</summary>
        public string FileFolder { get; private set; }

        public static EswData Load(string path)
        {
            EswData data = Parse(XDocument.Load(path).Root);
            data.FileFolder = Path.GetDirectoryName(Path.GetFullPath(path));
            return data;
        }

        public static EswData Parse(XElement root)
        {
            return new EswData
            {
                Products = root.Elements("Product").Select(ParseProduct).ToList(),
                Chargeability = root.Elements("Chargeability").Select(c => new ChargeabilityEntry
                {
                    CompanyCode = (string)c.Attribute("CompanyCode"),
                    ParameterCode = (string)c.Attribute("ParameterCode"),
                    CommercialPartNumber = (string)c.Attribute("CommercialPartNumber"),
                    Chargeable = (bool?)c.Attribute("Chargeable") ?? false
                }).ToList()
            };
        }

        private static ProductEntry ParseProduct(XElement p)
        {
            var product = new Product
            {
                ChassisId = new ChassisId { ChassisSeries = (string)p.Attribute("ChassisSeries"), ChassisNumber = (string)p.Attribute("ChassisNumber") },
                VIN = (string)p.Attribute("VIN")
            };
            var jobs = p.Elements("Job").Select(j => new
            {
                Cached = (bool?)j.Attribute("Cached") ?? true,
                Job = new Job
                {
                    JobId = (string)j.Attribute("JobId"),
                    Product = product,
                    Description = (string)j.Attribute("Description"),
                    Operation = (Operation)Enum.Parse(typeof(Operation), (string)j.Attribute("Operation") ?? "Update", true),
                    OperationIdentifier = (string)j.Attribute("OperationIdentifier"),
                    DateOrdered = j.Attribute("DateOrdered") == null ? DateTime.Now : DateTime.Parse((string)j.Attribute("DateOrdered"), CultureInfo.InvariantCulture),
                    StoredNodes = new List<StoredNode>()
                }
            }).ToList();

            return new ProductEntry
            {
                Product = product,
                RegistrationNumber = (string)p.Attribute("RegistrationNumber"),
                CountryOfOperation = (string)p.Attribute("CountryOfOperation"),
                ModelId = (string)p.Attribute("ModelId"),
                Rmi = (bool?)p.Attribute("Rmi") ?? false,
                Campaigns = p.Elements("Campaign").Select(c => new CampaignUpdate
                {
                    SCCNo = (string)c.Attribute("SCCNo"),
                    Description = (string)c.Attribute("Description"),
                    KitNumber = (string)c.Attribute("KitNumber"),
                    Operations = c.Elements("Operation").Select(o => new CampaignOperation
                    {
                        OperationNumber = (string)o.Attribute("OperationNumber"),
                        OperationDescription = (string)o.Attribute("OperationDescription")
                    }).ToList()
                }).ToList(),
                IswJobs = p.Elements("IswJob").Select(j => new IswJobEntry
                {
                    Job = new IswJob { Id = (string)j.Attribute("Id"), NodeId = new Tea2NodeId { Mid = (string)j.Attribute("Mid") }, Product = product },
                    Files = ((string)j.Attribute("Files") ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                    Cached = (bool?)j.Attribute("Cached") ?? true,
                    UpdateRequired = (bool?)j.Attribute("UpdateRequired") ?? true,
                    TransferType = (TransferType)Enum.Parse(typeof(TransferType), (string)j.Attribute("TransferType") ?? "Ecu", true)
                }).ToList(),
                Software = p.Elements("Software").Select(w => new SoftwareEntry
                {
                    Operation = (Operation)Enum.Parse(typeof(Operation), (string)w.Attribute("Operation"), true),
                    Parameter = (string)w.Attribute("Parameter"),
                    Mid = (string)w.Attribute("Mid"),
                    Description = (string)w.Attribute("Description"),
                    Size = (long?)w.Attribute("Size") ?? 0,
                    Chargeable = (bool?)w.Attribute("Chargeable") ?? false,
                    CommercialPartNumber = (string)w.Attribute("CommercialPartNumber")
                }).ToList(),
                Kits = p.Elements("Kit").Select(k => new KitInfoResponse
                {
                    KitNumber = (string)k.Attribute("KitNumber"),
                    Nodes = k.Elements("Node").Select(n => new RequestedNode
                    {
                        NodeId = new Tea2NodeId { Mid = (string)n.Attribute("Mid") },
                        HasToBeRemoved = (bool?)n.Attribute("HasToBeRemoved") ?? false,
                        RequiresNewHardware = (bool?)n.Attribute("RequiresNewHardware") ?? false,
                        RequiresSerialNumber = (bool?)n.Attribute("RequiresSerialNumber") ?? false
                    }).ToList()
                }).ToList(),
                CachedJobs = jobs.Where(j => j.Cached).Select(j => j.Job).ToList(),
                JobsToReport = jobs.Where(j => !j.Cached).Select(j => j.Job).ToList()
            };
        }
    }
}
