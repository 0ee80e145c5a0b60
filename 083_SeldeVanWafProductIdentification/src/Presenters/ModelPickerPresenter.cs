using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>
    /// Presenter of the model picker: the models of a product type as columns of model groups; the picked model
    /// selects company, product type and architecture in the product profile view model.
    /// </summary>
    public class ModelPickerPresenter : NotifyPropertyChanged
    {
        private readonly IProductProfileViewModel productProfileViewModel;
        private readonly IProductProfileManager productProfileManager;
        private Company company;
        private List<ProductModel> models = new List<ProductModel>();

        public ModelPickerPresenter(IProductProfileViewModel productProfileViewModel, IProductProfileManager productProfileManager)
        {
            this.productProfileViewModel = productProfileViewModel;
            this.productProfileManager = productProfileManager;
            this.ModelGroups = new List<string>();
            this.ModelDictionary = new Dictionary<string, List<string>>();
        }

        /// <summary>The model groups (column headers).</summary>
        public List<string> ModelGroups { get; private set; }

        /// <summary>The model captions by model group.</summary>
        public Dictionary<string, List<string>> ModelDictionary { get; private set; }

        /// <summary>Loads the models of the product type.</summary>
        public void ProductCategorieSelected(Company company, ProductType productType)
        {
            this.company = company;
            this.models = this.productProfileManager.GetProductModels(company, productType, null)
                .Where(m => !m.IsHidden).ToList();

            this.ModelGroups = this.models.Select(m => GroupOf(m)).Distinct().OrderBy(g => g).ToList();
            this.RaisePropertyChanged("ModelGroups");

            this.ModelDictionary = this.models.GroupBy(m => GroupOf(m))
                .ToDictionary(g => g.Key, g => g.Select(m => m.Caption).ToList());
            this.RaisePropertyChanged("ModelDictionary");
        }

        /// <summary>Selects the picked model in the product profile.</summary>
        public void UpdateValidatedProperties(string selectedModel)
        {
            ProductModel model = this.models.FirstOrDefault(m => string.Compare(m.Caption, selectedModel, true) == 0);
            if (model != null)
            {
                this.productProfileViewModel.TrySelectByProductModel(this.company, model.Id);
            }
        }

        private static string GroupOf(ProductModel model)
        {
            return model.ModelGroup != null ? model.ModelGroup.Id : string.Empty;
        }
    }
}
