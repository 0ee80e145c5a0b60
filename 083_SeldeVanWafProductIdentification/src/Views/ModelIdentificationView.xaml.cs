/*
 * Lets the user identify a product model through a chain of combo boxes (company, product type,
 * electrical system, model), or by typing or finding a model name in a text box. The combo boxes
 * show the view model's collections. Each selection handler passes the choices so far to the view
 * model, then checks the next box's items: it selects a lone item itself and enables the box
 * according to the company's flags. OperationStarted is raised while a choice is still incomplete,
 * and OperationDone when a model is settled. UpdateProduct copies the current choice into the
 * injected product, and ResetSelection brings back the initial state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Ui.Common.Helpers;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>
    /// ModelIdentificationView
    /// </summary>
    public partial class ModelIdentificationView : UserControl
    {
        /// <summary>
        /// Written in place by UpdateProduct; its IsEmptyProduct flag gives that method its result.
        /// </summary>
        private IEswpsProduct product;
        private IProductProfileViewModel viewModel;
        private IAuthorizationHelper authorizationHelper;
        private IUserManager userManager;

        /// <summary>
        /// The fields must be set before InitializeUi, which binds the combo boxes to viewModel
        /// collections and attaches the handlers. Margin adjustment waits for Loaded because
        /// ActualHeight is zero until layout has run.
        /// </summary>
        public ModelIdentificationView(IEswpsProduct product, IProductProfileViewModel viewModel, IAuthorizationHelper authorizationHelper, IUserManager userManager, bool showContentOnly)
        {
            this.product = product;
            this.viewModel = viewModel;
            this.userManager = userManager;
            this.authorizationHelper = authorizationHelper;
            InitializeComponent();
            InitializeUi();
            this.Loaded += ModelIdentificationView_Loaded;
        }

        public delegate void OperationDoneEventHandler(object sender, EventArgs e);

        public delegate void OperationStartedEventHandler(object sender, EventArgs e);

        public event OperationDoneEventHandler OperationDone;

        public event OperationStartedEventHandler OperationStarted;

        /// <summary>
        /// A single company stays selected, so a one-company list never needs choosing again. The
        /// selection handlers ignore the -1 indexes set here, so clearing starts no view-model
        /// calls. Afterwards only the company box is enabled.
        /// </summary>
        public void ResetSelection()
        {
            if (CompanyComboBox.Items.Count > 1)
            {
                CompanyComboBox.SelectedIndex = -1;
            }

            ElectricalSystemComboBox.SelectedIndex = -1;
            ProductTypeComboBox.SelectedIndex = -1;
            ModelComboBox.SelectedIndex = -1;
            CompanyComboBox.IsEnabled = true;
            ElectricalSystemComboBox.IsEnabled = false;
            ProductTypeComboBox.IsEnabled = false;
            ModelComboBox.IsEnabled = false;
            ModelGridSelectionPanel.Visibility = Visibility.Collapsed;
            ModelTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Does nothing unless a company is chosen. With typed model text, a type or architecture
        /// list holding exactly one entry wins over the combo box, and the model is the first entry
        /// of the view model's model list rather than the combo selection. For example, if
        /// ProductTypes holds one item, that item is used even with nothing selected. Otherwise a
        /// product type must be selected, and architecture and model are copied only when selected,
        /// so unselected fields keep their earlier values.
        /// </summary>
        public bool UpdateProduct()
        {
            if (CompanyComboBox.SelectedItem != null)
            {
                product.Company = (Company)CompanyComboBox.SelectedItem;
                if (!string.IsNullOrEmpty(ModelTextBox.Text))
                {
                    if (viewModel.ProductTypes.Count == 1)
                    {
                        product.ProductType = viewModel.ProductTypes[0];
                    }
                    else if (ProductTypeComboBox.SelectedItem != null)
                    {
                        product.ProductType = (ProductType)ProductTypeComboBox.SelectedItem;
                    }

                    if (viewModel.ElectricalArchitectures.Count == 1)
                    {
                        product.ElectricalArchitecture = viewModel.ElectricalArchitectures[0];
                    }
                    else if (ElectricalSystemComboBox.SelectedItem != null)
                    {
                        product.ElectricalArchitecture = (ElectricalArchitecture)ElectricalSystemComboBox.SelectedItem;
                    }

                    product.ProductModel = viewModel.ProductModels[0];
                }
                else if (ProductTypeComboBox.SelectedItem != null)
                {
                    product.ProductType = (ProductType)ProductTypeComboBox.SelectedItem;
                    if (ElectricalSystemComboBox.SelectedItem != null)
                    {
                        product.ElectricalArchitecture = (ElectricalArchitecture)ElectricalSystemComboBox.SelectedItem;
                    }

                    if (ModelComboBox.SelectedItem != null)
                    {
                        product.ProductModel = (ProductModel)ModelComboBox.SelectedItem;
                    }
                }
            }

            return !product.IsEmptyProduct;
        }

        protected virtual void OnOperationDone()
        {
            if (OperationDone != null)
            {
                OperationDone(this, new EventArgs());
            }
        }

        protected virtual void OnOperationStarted()
        {
            if (OperationStarted != null)
            {
                OperationStarted(this, new EventArgs());
            }
        }

        private void ModelIdentificationView_Loaded(object sender, RoutedEventArgs e)
        {
            AdaptToTextBoxStyle();
        }

        /// <summary>
        /// The single company is preselected before the SelectionChanged handlers are attached, so
        /// CompanySelected is not called at start-up. The dependent lists load only when the
        /// company selection changes later, for example through CompanyButton_Checked.
        /// </summary>
        private void InitializeUi()
        {
            CompanyComboBox.ItemsSource = viewModel.Companies;
            ElectricalSystemComboBox.ItemsSource = viewModel.ElectricalArchitectures;
            ProductTypeComboBox.ItemsSource = viewModel.ProductTypes;
            ModelComboBox.ItemsSource = viewModel.ProductModels;
            if (CompanyComboBox.Items.Count == 1)
            {
                CompanyComboBox.SelectedItem = CompanyComboBox.Items[0];
            }

            CompanyComboBox.SelectionChanged += CompanyComboBox_SelectionChanged;
            ElectricalSystemComboBox.SelectionChanged += ElectricalSystemComboBox_SelectionChanged;
            ProductTypeComboBox.SelectionChanged += ProductTypeComboBox_SelectionChanged;
            ModelComboBox.SelectionChanged += ModelComboBox_SelectionChanged;
            CompanyComboBox.GotFocus += CompanyComboBox_GotFocus;
            ModelTextBox.TextChanged += ModelTextBox_TextChanged;
            ResetSelection();
        }

        /// <summary>
        /// DummyTextBox is measured only to find the height gap between a text box and a combo box;
        /// it is then collapsed. For example, a 26-unit text box and a 22-unit combo give 4 extra
        /// bottom margin. All four combos receive the company box's margin plus that gap, so they
        /// take the same vertical space as a text box.
        /// </summary>
        private void AdaptToTextBoxStyle()
        {
            double heightDifference = DummyTextBox.ActualHeight - CompanyComboBox.ActualHeight;
            DummyTextBox.Visibility = Visibility.Collapsed;
            Thickness margin = new Thickness(CompanyComboBox.Margin.Left, CompanyComboBox.Margin.Top, CompanyComboBox.Margin.Right, CompanyComboBox.Margin.Bottom + heightDifference);
            CompanyComboBox.Margin = margin;
            ProductTypeComboBox.Margin = margin;
            ElectricalSystemComboBox.Margin = margin;
            ModelComboBox.Margin = margin;
        }

        private void CompanyButton_Checked(object sender, RoutedEventArgs e)
        {
            CompanyComboBox.Focus();
            OnOperationStarted();
            // With one company it is already selected, so it is cleared first; setting it again
            // raises SelectionChanged and loads the dependent lists.
            if (CompanyComboBox.Items.Count == 1)
            {
                CompanyComboBox.SelectedIndex = -1;
                CompanyComboBox.SelectedItem = CompanyComboBox.Items[0];
            }
        }

        /// <summary>
        /// Also called with null arguments from ModelTextBox_TextChanged to reload the lists for
        /// the current company. Setting ProductTypeComboBox.SelectedIndex to 0 runs its
        /// SelectionChanged handler at once, so a chain of single-item lists can run all the way to
        /// OperationDone within this call.
        /// </summary>
        private void CompanyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CompanyComboBox.SelectedIndex >= 0)
            {
                Company company = (Company)CompanyComboBox.SelectedItem;
                ElectricalSystemComboBox.IsEnabled = false;
                ModelComboBox.IsEnabled = false;
                OnOperationStarted();
                viewModel.CompanySelected(company);
                if (ProductTypeComboBox.Items.Count > 0)
                {
                    if (ProductTypeComboBox.Items.Count == 1)
                    {
                        ProductTypeComboBox.SelectedIndex = 0;
                    }

                    // An empty type list still leaves the box enabled; otherwise the company
                    // decides whether the user may change the type.
                    ProductTypeComboBox.IsEnabled = company.ShowProductTypeSelection;
                }
                else
                {
                    ProductTypeComboBox.IsEnabled = true;
                }

                ModelGridSelectionPanel.Visibility = company.IsModelGrid ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads the company from CompanyComboBox, so it depends on a company being selected first.
        /// The return means the final enable line runs only when the architecture list is empty.
        /// </summary>
        private void ProductTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ProductTypeComboBox.SelectedIndex >= 0)
            {
                Company company = (Company)CompanyComboBox.SelectedItem;
                ModelComboBox.IsEnabled = false;
                OnOperationStarted();
                viewModel.ProductTypeSelected(company, (ProductType)ProductTypeComboBox.SelectedItem);
                if (ElectricalSystemComboBox.Items.Count > 0)
                {
                    if (ElectricalSystemComboBox.Items.Count == 1)
                    {
                        ElectricalSystemComboBox.SelectedIndex = 0;
                    }

                    ElectricalSystemComboBox.IsEnabled = company.ShowElectricalArchitectureSelection;
                    return;
                }

                ElectricalSystemComboBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// Selecting a lone model here raises ModelComboBox_SelectionChanged and so OperationDone.
        /// </summary>
        private void ElectricalSystemComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ElectricalSystemComboBox.SelectedIndex >= 0)
            {
                Company company = (Company)CompanyComboBox.SelectedItem;
                OnOperationStarted();
                viewModel.ElectricalArchitectureSelected(company, (ProductType)ProductTypeComboBox.SelectedItem, (ElectricalArchitecture)ElectricalSystemComboBox.SelectedItem);
                if (ModelComboBox.Items.Count > 0)
                {
                    if (ModelComboBox.Items.Count == 1)
                    {
                        ModelComboBox.SelectedIndex = 0;
                    }

                    ModelComboBox.IsEnabled = company.ShowModelSelection;
                    return;
                }

                ModelComboBox.IsEnabled = true;
            }
        }

        /// <summary>
        /// Selecting a model finishes the chain; clearing it to -1 raises nothing.
        /// </summary>
        private void ModelComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ModelComboBox.SelectedIndex >= 0)
            {
                OnOperationDone();
            }
        }

        /// <summary>
        /// The popup is modal and searches within the selected company and product type. The text
        /// is cleared first, which runs ModelTextBox_TextChanged. A confirmed choice is then
        /// written back, which runs it again with the chosen model name.
        /// </summary>
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            ModelGridView modelGridView = new ModelGridView(viewModel, authorizationHelper, userManager, (Company)CompanyComboBox.SelectedItem, (ProductType)ProductTypeComboBox.SelectedItem);
            WafPopupWindow popupWindow = new WafPopupWindow(modelGridView, UiTexts.fcnFind);
            ModelTextBox.Text = string.Empty;
            popupWindow.Owner = UiHelper.FindVisualParent<Window>(this);
            popupWindow.ShowDialog();
            if (popupWindow.DialogResult.Value)
            {
                ModelTextBox.Text = modelGridView.SelectedModel;
            }
        }

        /// <summary>
        /// Runs only while the text box is visible. When the view model accepts the text as a model
        /// of the company, the operation is done. Otherwise the company handler reloads the
        /// dependent lists from the combo choices and OperationStarted marks the choice as
        /// incomplete again.
        /// </summary>
        private void ModelTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ModelTextBox.Visibility == Visibility.Visible)
            {
                if (viewModel.TrySelectByProductModel((Company)CompanyComboBox.SelectedItem, ModelTextBox.Text))
                {
                    OnOperationDone();
                    return;
                }

                CompanyComboBox_SelectionChanged(null, null);
                OnOperationStarted();
            }
        }

        /// <summary>
        /// Focusing the company box means the user is back in combo-box mode, so typed text is
        /// dropped and CompanyButton is checked.
        /// </summary>
        private void CompanyComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ModelTextBox.Text = string.Empty;
            CompanyButton.IsChecked = true;
        }
    }
}
