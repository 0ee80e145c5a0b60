// Stand-in for the product profile service's data: the companies and their product trees read from the data
// file the stand-in is started with (see ProductProfile.xml for the format).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Waf.ProductProfileService.Services;

namespace ProductProfileStandIn
{
    public sealed class CompanyEntry
    {
        public Company Company { get; set; }
        public List<string> ChassisSeries { get; set; }
        public List<string> ProductClasses { get; set; }
        public CompanyTree Tree { get; set; }
        /// <summary>Chassis series per model id.</summary>
        public Dictionary<string, List<string>> ModelChassisSeries { get; set; }
    }

    public sealed class ProductProfileData
    {
        public List<CompanyEntry> Companies { get; private set; }

        public static ProductProfileData Load(string path)
        {
            return Parse(XDocument.Load(path).Root);
        }

        public static ProductProfileData Parse(XElement root)
        {
            return new ProductProfileData { Companies = root.Elements("Company").Select(ParseCompany).ToList() };
        }

        private static CompanyEntry ParseCompany(XElement e)
        {
            var company = new Company
            {
                Id = (int)e.Attribute("Id"),
                ShortCode = (string)e.Attribute("ShortCode"),
                LongName = (string)e.Attribute("LongName"),
                BusinessArea = (string)e.Attribute("BusinessArea"),
                BrandName = (string)e.Attribute("BrandName"),
                ShowBrand = Flag(e, "ShowBrand"),
                ShowElectricalArchitecture = Flag(e, "ShowElectricalArchitecture"),
                ShowProductType = Flag(e, "ShowProductType"),
                ShowModel = Flag(e, "ShowModel"),
                ShowModelGroup = Flag(e, "ShowModelGroup"),
                ValidateModel = Flag(e, "ValidateModel"),
                IsModelGrid = Flag(e, "IsModelGrid"),
                DelayElectricalSystemSelection = Flag(e, "DelayElectricalSystemSelection"),
                IsHidden = Flag(e, "IsHidden"),
                ShowBrandSelection = Flag(e, "ShowBrandSelection"),
                ShowElectricalArchitectureSelection = Flag(e, "ShowElectricalArchitectureSelection"),
                ShowProductTypeSelection = Flag(e, "ShowProductTypeSelection"),
                ShowModelGroupSelection = Flag(e, "ShowModelGroupSelection"),
                ShowModelSelection = Flag(e, "ShowModelSelection"),
            };

            var modelSeries = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            var tree = new CompanyTree
            {
                Company = company,
                ProductTypes = e.Elements("ProductType").Select(pt => new ProductTypeTree
                {
                    ProductType = new ProductType { Id = (int)pt.Attribute("Id"), DisplayName = (string)pt.Attribute("DisplayName") },
                    ElectricalArchitectures = pt.Elements("ElectricalArchitecture").Select(ea => new ElectricalArchitectureTree
                    {
                        ElectricalArchitecture = new ElectricalArchitecture { Id = (int)ea.Attribute("Id"), DisplayName = (string)ea.Attribute("DisplayName") },
                        ModelGroups = ea.Elements("ModelGroup").Select(mg => new ModelGroupTree
                        {
                            ModelGroup = new ModelGroup { Id = (string)mg.Attribute("Id"), IsHidden = Flag(mg, "IsHidden") },
                            Models = mg.Elements("Model").Select(m =>
                            {
                                var model = new Model { Id = (string)m.Attribute("Id"), IsHidden = Flag(m, "IsHidden") };
                                modelSeries[model.Id] = List(m, "ChassisSeries");
                                return model;
                            }).ToList()
                        }).ToList()
                    }).ToList()
                }).ToList()
            };

            return new CompanyEntry
            {
                Company = company,
                ChassisSeries = List(e, "ChassisSeries"),
                ProductClasses = List(e, "ProductClasses"),
                Tree = tree,
                ModelChassisSeries = modelSeries
            };
        }

        private static bool Flag(XElement e, string name)
        {
            return (bool?)e.Attribute(name) ?? false;
        }

        private static List<string> List(XElement e, string name)
        {
            return ((string)e.Attribute(name) ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }
}
