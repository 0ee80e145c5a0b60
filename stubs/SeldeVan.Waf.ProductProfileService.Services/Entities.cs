// Stand-in for the outside assembly SeldeVan.Waf.ProductProfileService.Services: the data contracts of the
// product profile service (company and the company tree down to the models), only the members callers read.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ProductProfileService.Services
{
    [DataContract(Namespace = Constants.Namespace)]
    public class Error
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Company
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string ShortCode { get; set; }
        [DataMember] public string LongName { get; set; }
        [DataMember] public string BusinessArea { get; set; }
        [DataMember] public string BrandName { get; set; }
        [DataMember] public bool ShowBrand { get; set; }
        [DataMember] public bool ShowElectricalArchitecture { get; set; }
        [DataMember] public bool ShowProductType { get; set; }
        [DataMember] public bool ShowModel { get; set; }
        [DataMember] public bool ShowModelGroup { get; set; }
        [DataMember] public bool ValidateModel { get; set; }
        [DataMember] public bool IsModelGrid { get; set; }
        [DataMember] public bool DelayElectricalSystemSelection { get; set; }
        [DataMember] public bool IsHidden { get; set; }
        [DataMember] public bool ShowBrandSelection { get; set; }
        [DataMember] public bool ShowElectricalArchitectureSelection { get; set; }
        [DataMember] public bool ShowProductTypeSelection { get; set; }
        [DataMember] public bool ShowModelGroupSelection { get; set; }
        [DataMember] public bool ShowModelSelection { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class CompanyTree
    {
        [DataMember] public Company Company { get; set; }
        [DataMember] public List<ProductTypeTree> ProductTypes { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductType
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string DisplayName { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ProductTypeTree
    {
        [DataMember] public ProductType ProductType { get; set; }
        [DataMember] public List<ElectricalArchitectureTree> ElectricalArchitectures { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ElectricalArchitecture
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string DisplayName { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ElectricalArchitectureTree
    {
        [DataMember] public ElectricalArchitecture ElectricalArchitecture { get; set; }
        [DataMember] public List<ModelGroupTree> ModelGroups { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ModelGroup
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public bool IsHidden { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class ModelGroupTree
    {
        [DataMember] public ModelGroup ModelGroup { get; set; }
        [DataMember] public List<Model> Models { get; set; }
    }

    [DataContract(Namespace = Constants.Namespace)]
    public class Model
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public bool IsHidden { get; set; }
    }
}
