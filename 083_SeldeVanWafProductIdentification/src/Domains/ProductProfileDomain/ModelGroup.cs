/*
 * Model group with an Id and a hidden flag, built from plain values or copied from the product
 * profile service's model group.
 */
using System;
using P4 = SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
    public class ModelGroup : IEquatable<ModelGroup>
    {
        public ModelGroup() { }

        public ModelGroup(string Id, bool IsHidden)
        {
            this.Id = Id;
            this.IsHidden = IsHidden;
        }

        public ModelGroup( P4.ModelGroup ModelGroup )
        {
            Id = ModelGroup.Id;
            IsHidden = ModelGroup.IsHidden;
        }

        public string Id {get; private set; }
        public bool IsHidden { get; set; }

        public override string ToString()
        {
            return Id;
        }

        /// <summary>
        /// Groups are equal when their Ids match exactly; IsHidden is ignored, and null is never
        /// equal.
        /// </summary>
        public bool Equals(ModelGroup modelGroup)
        {
            return modelGroup != null && modelGroup.Id == Id;
        }
    }
}
