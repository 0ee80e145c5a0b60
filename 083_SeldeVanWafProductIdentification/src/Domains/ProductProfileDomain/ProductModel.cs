/*
 * Product model for the UI whose Caption is set to its Id, optionally carrying its ModelGroup.
 */
using System;
using P4 = SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
	public class ProductModel : IEquatable<ProductModel>, IComparable
	{
		public ProductModel() { }

		public ProductModel(string id)
		{
			this.Id = id;
			this.Caption = id;
			this.IsHidden = false;
		}

		public ProductModel(P4.Model model, P4.ModelGroup modelGroup)
		{
			this.Id = model.Id;
			this.Caption = model.Id;
			this.IsHidden = model.IsHidden;

            // A null service group leaves ModelGroup null.
            if( modelGroup != null )
            {
                this.ModelGroup = new ModelGroup( modelGroup );
            }
		}

		public string Id { get; private set; }
		public string Caption { get; private set; }
		public bool IsHidden { get; set; }
        public ModelGroup ModelGroup { get; private set;}

		public override string ToString()
        {
            return Caption;
        }

        /// <summary>
        /// Orders by caption using the invariant culture; a non-ProductModel, including null, gives
        /// 1, so it sorts before this one.
        /// </summary>
        public int CompareTo(object obj)
        {
            return (obj is ProductModel) ? String.Compare(this.ToString(), obj.ToString(), StringComparison.InvariantCulture) : 1;
        }

        /// <summary>
        /// Equality compares Caption rather than Id, though both constructors that set them give
        /// them the same value.
        /// </summary>
        public bool Equals(ProductModel productModel)
        {
            return productModel != null && productModel.Caption == Caption;
        }
	}
}
