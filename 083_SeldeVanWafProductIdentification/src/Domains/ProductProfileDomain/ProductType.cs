using System;
using P4 = SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
    /// <summary>
    /// Represents a product type (the machine type of the product identification).
    /// </summary>
    public class ProductType : IEquatable<ProductType>
    {
        public ProductType() { }

        public ProductType(int id)
        {
            this.Id = id;
            this.Caption = id.ToString();
        }

        public ProductType(P4.ProductType productType)
        {
            if (productType != null)
            {
                this.Id = productType.Id;
                this.Caption = productType.DisplayName;
            }
        }

        public int Id { get; private set; }
        public string Caption { get; set; }
        public bool IsHidden { get; set; }

        public override string ToString()
        {
            return Caption;
        }

        public bool Equals(ProductType productType)
        {
            return productType != null && productType.Id == Id;
        }
    }
}
