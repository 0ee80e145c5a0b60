/*
 * Lets the user fill in a product's missing company, product type, electrical architecture and
 * model through four combo boxes that form a cascade. Each box's SelectionChanged handler asks the
 * view model about the next level, then preselects a value already on the product or the only
 * available item, and either locks that box or leaves it open for the user. The constructor
 * derives candidate models from the chassis series before PreselectCompany selects a company, and
 * that selection fires the first handler, which drives the rest. Selections reach the product only
 * through UpdateProduct, which fills fields that are still null; it runs when OK is clicked or
 * when IsMandatoryDataComplete is read.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
    using SeldeVan.Waf.Ui.Common;

    /// <summary>
    /// A UI for missing mandatory data.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class MissingMandatoryView
    {
        #region DECLARATION, CONSTRUCTOR

        /// <summary>
        /// The product passed in is changed in place; every preselect and UpdateProduct writes
        /// straight into it.
        /// </summary>
        private IEswpsProduct product;
        private IProductProfileViewModel viewModel;
        /// <summary>
        /// Candidate models found from the chassis series when more than one matches; it stays
        /// empty otherwise, and later steps use it to narrow product types, architectures and
        /// models.
        /// </summary>
        private List<ProductModel> possibleProductModels = new List<ProductModel>();
        /// <summary>
        /// Set by the company handler and read by all later steps; it is null until a company has
        /// been selected.
        /// </summary>
        private Company selectedCompany;

        /// <summary>
        /// InitializeComponent must run before InitializeUi because InitializeUi uses the generated
        /// controls, and the handlers are attached before PreselectCompany so that the company
        /// preselection starts the cascade.
        /// </summary>
        public MissingMandatoryView(IEswpsProduct product, IProductProfileViewModel viewModel)
        {
            this.product = product;
            this.viewModel = viewModel;

            this.InitializeComponent();

            this.InitializeUi();

            // Derives the model from the chassis series: one match, say, is written to the product
            // at once, three matches are kept as candidates for later filtering, and none leaves
            // everything as it was.
            if (this.product.ProductModel == null && this.product.ChassisId != null)
            {
                List<ProductModel> productModels = this.viewModel.GetProductModelsFromChassisSeries(this.product.ChassisId.ChassisSeries);
                if (productModels.Count > 0)
                {
                    if (productModels.Count == 1)
                    {
                        this.product.ProductModel = productModels[0];
                    }
                    else
                    {
                        this.possibleProductModels = productModels;
                    }
                }
            }

            // Runs last because selecting a company fires the cascade, which already reads
            // possibleProductModels.
            this.PreselectCompany();
        }

        #endregion

        #region INITIALIZE UI

        /// <summary>
        /// Every box starts unselected and the three lower boxes are collapsed, so each one appears
        /// only when the box above it resolves; OK stays disabled until a model is selected.
        /// </summary>
        private void InitializeUi()
        {
            // Bind all ComboBoxes
            this.CompanyComboBox.ItemsSource = this.viewModel.Companies;
            this.ElectricalSystemComboBox.ItemsSource = this.viewModel.ElectricalArchitectures;
            this.ProductTypeComboBox.ItemsSource = this.viewModel.ProductTypes;
            this.ModelComboBox.ItemsSource = this.viewModel.ProductModels;

            this.CompanyComboBox.SelectedIndex = -1;
            this.ElectricalSystemComboBox.SelectedIndex = -1;
            this.ProductTypeComboBox.SelectedIndex = -1;
            this.ModelComboBox.SelectedIndex = -1;
            this.ElectricalSystemComboBox.Visibility = Visibility.Collapsed;
            this.ProductTypeComboBox.Visibility = Visibility.Collapsed;
            this.ModelComboBox.Visibility = Visibility.Collapsed;

            this.OkButton.IsEnabled = false;

            // Selections made in code also raise these events, so each preselection further down
            // moves the cascade on to the next box.
            this.CompanyComboBox.SelectionChanged += this.CompanyComboBox_SelectionChanged;
            this.ElectricalSystemComboBox.SelectionChanged += this.ElectricalSystemComboBox_SelectionChanged;
            this.ProductTypeComboBox.SelectionChanged += this.ProductTypeComboBox_SelectionChanged;
            this.ModelComboBox.SelectionChanged += this.ModelComboBox_SelectionChanged;

            this.OkButton.Click += this.OkButton_Click;

            this.InlineMessage.ShowMessage(
                InlineMessageType.Warning,
                UiTexts.msgProvideMissingMandatoryData,
                UiTexts.hdrMissingMandatoryData);
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gets a value indicating whether all mandatory data is completed.
        /// </summary>
        public bool IsMandatoryDataComplete
        {
            // Reading this property also writes the current selections into the product, so it
            // changes state as well as reporting it. While OK is disabled it returns false and
            // leaves the product untouched.
            get
            {
                if (this.OkButton.IsEnabled)
                {
                    this.UpdateProduct();
                    return this.CheckMandatoryData();
                }

                return false;
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Writes nothing unless both a company and a product type are selected; architecture and
        /// model may still be null at that point. A product field is filled only when it is empty,
        /// so a value already on the product wins: a product with company X keeps X even if the
        /// user chose Y.
        /// </summary>
        private void UpdateProduct()
        {
            Company selectedCompany = null;
            ElectricalArchitecture selectedElectricalArchitecture = null;
            ProductType selectedProductType = null;
            ProductModel selectedModel = null;

            if (this.CompanyComboBox.SelectedIndex >= 0)
            {
                selectedCompany = (Company)this.CompanyComboBox.SelectedItem;

                if (this.ProductTypeComboBox.SelectedIndex >= 0)
                {
                    selectedProductType = (ProductType)this.ProductTypeComboBox.SelectedItem;

                    if (this.ElectricalSystemComboBox.SelectedIndex >= 0)
                    {
                        selectedElectricalArchitecture = (ElectricalArchitecture)this.ElectricalSystemComboBox.SelectedItem;
                    }

                    if (this.ModelComboBox.SelectedIndex >= 0)
                    {
                        selectedModel = (ProductModel)this.ModelComboBox.SelectedItem;
                    }

                    if (this.product.Company == null)
                    {
                        this.product.Company = selectedCompany;
                    }

                    if (this.product.ElectricalArchitecture == null)
                    {
                        this.product.ElectricalArchitecture = selectedElectricalArchitecture;
                    }

                    if (this.product.ProductType == null)
                    {
                        this.product.ProductType = selectedProductType;
                    }

                    if (this.product.ProductModel == null)
                    {
                        this.product.ProductModel = selectedModel;
                    }
                }
            }
        }

        /// <summary>
        /// One possible company is written to the product directly; with several, the view model is
        /// asked to filter its companies to those. The match against the combo items is by Id, and
        /// a product company with no matching item leaves the box unselected.
        /// </summary>
        private void PreselectCompany()
        {
            // If there is a single company in product profile data, select it!
            if (this.product.Company == null && this.product.PossibleCompanies.Count > 0)
            {
                if (this.product.PossibleCompanies.Count == 1)
                {
                    this.product.Company = this.product.PossibleCompanies[0];
                }
                else
                {
                    // The possible companies are copied into a new list before being handed to the
                    // view model.
                    this.viewModel.FilterCompanies(System.Linq.Enumerable.ToList(this.product.PossibleCompanies));
                }
            }

            if (this.product.Company != null)
            {
                foreach (Company company in this.CompanyComboBox.Items)
                {
                    if (this.product.Company.Id == company.Id)
                    {
                        this.CompanyComboBox.SelectedItem = company;
                        break;
                    }
                }
            }
            else if (this.CompanyComboBox.Items.Count == 1)
            {
                this.CompanyComboBox.SelectedIndex = 0;
            }
            else
            {
                // With several companies and none known, the box is enabled so the user can
                // choose.
                this.CompanyComboBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// Matches the product's type by Id, otherwise picks the only item; either selection fires
        /// the product type handler.
        /// </summary>
        private void PreselectProductType()
        {
            if (this.product.ProductType != null)
            {
                foreach (ProductType productType in this.ProductTypeComboBox.Items)
                {
                    if (this.product.ProductType.Id == productType.Id)
                    {
                        this.ProductTypeComboBox.SelectedItem = productType;
                        break;
                    }
                }
            }
            else if (this.ProductTypeComboBox.Items.Count == 1)
            {
                this.ProductTypeComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Picks the architecture source in order: the product's own possible architectures first,
        /// otherwise architectures derived from the candidate models for the selected company and
        /// product type. A single result is written to the product, and several narrow the view
        /// model's list.
        /// </summary>
        private void PreselectElectricalSystem()
        {
            if (this.product.ElectricalArchitecture == null)
            {
                // If there is a single electrical arch in product profile data, select it!
                if (this.product.PossibleArchitectures.Count > 0)
                {
                    if (this.product.PossibleArchitectures.Count == 1)
                    {
                        this.product.ElectricalArchitecture = this.product.PossibleArchitectures[0];
                    }
                    else
                    {
                        this.viewModel.FilterElectricalArchitectures(System.Linq.Enumerable.ToList(this.product.PossibleArchitectures));
                    }
                }
                else if (this.possibleProductModels.Count > 0)
                {
                    // The product type comes straight from the combo box, which the product type
                    // handler has already checked for null before calling here.
                    List<ElectricalArchitecture> electricalArchitectures = this.viewModel.GetElectricalArchitecturesFromProductModel(
                        this.selectedCompany,
                        (ProductType)this.ProductTypeComboBox.SelectedItem,
                        this.possibleProductModels);
                    if (electricalArchitectures.Count == 1)
                    {
                        this.product.ElectricalArchitecture = electricalArchitectures[0];
                    }
                    else
                    {
                        this.viewModel.FilterElectricalArchitectures(electricalArchitectures);
                    }
                }
            }

            if (this.product.ElectricalArchitecture != null)
            {
                foreach (ElectricalArchitecture electricalArchitecture in this.ElectricalSystemComboBox.Items)
                {
                    if (this.product.ElectricalArchitecture.Id == electricalArchitecture.Id)
                    {
                        this.ElectricalSystemComboBox.SelectedItem = electricalArchitecture;
                        break;
                    }
                }
            }
            else if (this.ElectricalSystemComboBox.Items.Count == 1)
            {
                this.ElectricalSystemComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike the other preselects, a matched model also disables the model box so the user
        /// cannot change it.
        /// </summary>
        private void PreselectModel()
        {
            // If there is a single model in product profile data, select it!
            if (this.product.ProductModel == null && this.possibleProductModels.Count > 0)
            {
                if (this.possibleProductModels.Count == 1)
                {
                    this.product.ProductModel = this.possibleProductModels[0];
                }
                else
                {
                    this.viewModel.FilterModels(this.possibleProductModels);
                }
            }

            if (this.product.ProductModel != null)
            {
                foreach (ProductModel model in this.ModelComboBox.Items)
                {
                    // Only the product's model Id is trimmed; the item's Id is compared as it
                    // stands, so an item Id with surrounding spaces never matches.
                    if (this.product.ProductModel.Id.Trim() == model.Id)
                    {
                        this.ModelComboBox.SelectedItem = model;
                        this.ModelComboBox.IsEnabled = false;
                        break;
                    }
                }
            }
            else if (this.ModelComboBox.Items.Count == 1)
            {
                this.ModelComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Performs a check for all mandatory product and chassis data.
        /// </summary>
        /// <returns>Returns true or false; true if complete, false if incomplete.</returns>
        private bool CheckMandatoryData()
        {
            if (this.product.Company != null && this.product.Company.Id >= 0 &&
                this.product.ElectricalArchitecture != null && this.product.ElectricalArchitecture.Id >= 0 &&
                this.product.ProductType != null && this.product.ProductType.Id >= 0 &&
                this.product.ProductModel != null && !string.IsNullOrEmpty(this.product.ProductModel.Id))
            {
                // All mandatory data is complete
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing once the product has a type. With a known model it asks the view model to
        /// select by that model; with only candidate models it derives the types from them, writing
        /// a single result to the product or filtering when there are several.
        /// </summary>
        private void TryToDeduceProductTypeFromModel()
        {
            if (this.product.ProductType == null)
            {
                if (this.product.ProductModel != null)
                {
                    this.viewModel.TrySelectByProductModel(this.selectedCompany, this.product.ProductModel.Id);
                    // If selecting by model leaves no product types and the company does not
                    // validate models, it falls back to loading all of the company's types.
                    if (this.ProductTypeComboBox.Items.Count == 0 && !this.selectedCompany.ValidateModel)
                    {
                        this.viewModel.CompanySelected(this.selectedCompany);
                    }
                }
                else if (this.possibleProductModels.Count > 0)
                {
                    List<ProductType> productTypes = this.viewModel.GetProductTypesFromProductModel(this.selectedCompany, this.possibleProductModels);
                    if (productTypes.Count == 1)
                    {
                        this.product.ProductType = productTypes[0];
                    }
                    else
                    {
                        this.viewModel.FilterProductTypes(productTypes);
                    }
                }
            }
        }

        #endregion

        #region EVENT HANDLERS

        /// <summary>
        /// A cleared selection is ignored. Otherwise the lower box, model box and OK are disabled
        /// first, so any change of company forces the lower levels to resolve again.
        /// </summary>
        private void CompanyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.CompanyComboBox.SelectedItem != null)
            {
                this.selectedCompany = (Company)this.CompanyComboBox.SelectedItem;

                this.ElectricalSystemComboBox.IsEnabled = false;
                this.ModelComboBox.IsEnabled = false;
                this.OkButton.IsEnabled = false;

                // A type already on the product is loaded on its own; otherwise the company's full
                // list is requested.
                if (this.product.ProductType != null)
                {
                    this.viewModel.SetProductType(this.product.ProductType);
                }
                else
                {
                    this.viewModel.CompanySelected(this.selectedCompany);
                }

                this.TryToDeduceProductTypeFromModel();

                if (this.ProductTypeComboBox.Items.Count > 0)
                {
                    this.PreselectProductType();

                    if (this.ProductTypeComboBox.SelectedItem == null)
                    {
                        this.ProductTypeComboBox.Visibility = Visibility.Visible;
                        this.ProductTypeComboBox.IsEnabled = true;
                    }
                    else
                    {
                        // An automatically chosen type is shown only if the company asks for it,
                        // and it stays locked.
                        this.ProductTypeComboBox.Visibility = this.selectedCompany.ShowProductType ? Visibility.Visible : Visibility.Collapsed;
                        this.ProductTypeComboBox.IsEnabled = false;
                    }
                }
                else
                {
                    // An empty list still shows the box, enabled, so the problem is visible to the
                    // user.
                    this.ProductTypeComboBox.Visibility = Visibility.Visible;
                    this.ProductTypeComboBox.IsEnabled = true;
                }
            }
        }

        private void ProductTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.ProductTypeComboBox.SelectedItem != null)
            {
                this.ModelComboBox.IsEnabled = false;
                this.OkButton.IsEnabled = false;
                // An architecture already on the product is loaded directly. When the model is
                // known but the architecture is not, no request is made and the box keeps whatever
                // items it already had.
                if (this.product.ElectricalArchitecture != null)
                {
                    this.viewModel.SetElectricalArchitecture(this.product.ElectricalArchitecture);
                }
                else if (this.product.ProductModel == null)
                {
                    this.viewModel.ProductTypeSelected(this.selectedCompany, (ProductType)this.ProductTypeComboBox.SelectedItem);
                }

                if (this.ElectricalSystemComboBox.Items.Count > 0)
                {
                    this.PreselectElectricalSystem();

                    if (this.ElectricalSystemComboBox.SelectedItem == null)
                    {
                        this.ElectricalSystemComboBox.Visibility = Visibility.Visible;
                        this.ElectricalSystemComboBox.IsEnabled = true;
                    }
                    else
                    {
                        this.ElectricalSystemComboBox.Visibility = this.selectedCompany.ShowElectricalArchitecture ? Visibility.Visible : Visibility.Collapsed;
                        this.ElectricalSystemComboBox.IsEnabled = false;
                    }
                }
                else
                {
                    this.ElectricalSystemComboBox.Visibility = Visibility.Visible;
                    this.ElectricalSystemComboBox.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Does nothing until both a company and a product type are selected; each change disables
        /// OK until a model is chosen again.
        /// </summary>
        private void ElectricalSystemComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.CompanyComboBox.SelectedItem != null && this.ProductTypeComboBox.SelectedItem != null)
            {
                this.OkButton.IsEnabled = false;
                // A known model is loaded on its own only when the company does not validate
                // models; otherwise the models valid for the chosen company, type and architecture
                // are requested.
                if (this.product.ProductModel != null && !this.selectedCompany.ValidateModel)
                {
                    this.viewModel.SetProductModel(this.product.ProductModel);
                }
                else
                {
                    this.viewModel.ElectricalArchitectureSelected(
                    this.selectedCompany,
                    (ProductType)this.ProductTypeComboBox.SelectedItem,
                    (ElectricalArchitecture)this.ElectricalSystemComboBox.SelectedItem);
                }

                if (this.ModelComboBox.Items.Count > 0)
                {
                    this.PreselectModel();

                    if (this.ModelComboBox.SelectedItem == null)
                    {
                        this.ModelComboBox.Visibility = Visibility.Visible;
                        this.ModelComboBox.IsEnabled = true;
                    }
                    else
                    {
                        this.ModelComboBox.Visibility = this.selectedCompany.ShowModel ? Visibility.Visible : Visibility.Collapsed;
                        this.ModelComboBox.IsEnabled = false;
                    }
                }
                else
                {
                    this.ModelComboBox.Visibility = Visibility.Visible;
                    this.ModelComboBox.IsEnabled = true;
                }
            }
        }

        private void ModelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This is the only place OK is enabled; a change in any box above disables it again.
            if (this.ModelComboBox.SelectedIndex >= 0)
            {
                this.OkButton.IsEnabled = true;
            }
        }

        /// <summary>
        /// Saves the product data retrieved from user selection and closes the window.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.Parent is Window)
            {
                this.Cursor = Cursors.Wait;
                var parent = (Window)this.Parent;

                try
                {
                    this.UpdateProduct();
                    parent.DialogResult = true;
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                }
                finally
                {
                    // Closes the window.
                    parent.Close();
                }
            }
        }

        #endregion
    }
}
