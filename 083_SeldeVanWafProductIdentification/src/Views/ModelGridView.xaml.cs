/*
 * Lets the user pick a product type from a combo box, then a model from a grid built in code whose
 * columns are model groups. A combo selection passes the type to the view model, along with a null
 * electrical architecture. It then rebuilds the grid: clear all state, group visible model
 * captions by group id, add a header row and columns, then fill the cells. Clicking a filled cell
 * highlights it, restores the previous cell's style, records SelectedModel and enables OK. OK sets
 * the parent window's DialogResult to true and closes it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using IPAUc = SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using IPADC = SeldeVan.Waf.ProductIdentification.Ui.Domains;
using ProdPro = SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    using System.Diagnostics.CodeAnalysis;

    using SeldeVan.Baf.Utility.Extensions;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Presenters;

    /// <summary>
    /// Interaction logic for ModelGridView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ModelGridView
    {
        Company company;
        IProductProfileViewModel viewModel;
        /// <summary>
        /// Maps each model group id to the captions of its models; emptied and refilled on every
        /// product type change.
        /// </summary>
        MultiDimDictList modelDictionary;
        /// <summary>
        /// The cell now shown as selected, paired with the style it had before being highlighted so
        /// that style can be put back.
        /// </summary>
        TextBlock currentlySelectedModelTextblock;
        Style currentlySelectedModelTextblockStyle;
        IAuthorizationHelper authorizationHelper;
        IUserManager userManager;

        /// <summary>
        /// Caption of the clicked model cell; reset to empty whenever the grid is cleared.
        /// </summary>
        public string SelectedModel { get; private set; }
        /// <summary>
        /// Group ids in column order: the key at index i is shown in grid column i.
        /// </summary>
        List<string> modelGroupsKeys = new List<string>();

        public ModelGridView(IProductProfileViewModel viewModel, IAuthorizationHelper authorizationHelper, IUserManager userManager, Company company, ProductType productType)
        {
            this.viewModel = viewModel;
            this.userManager = userManager;
            this.authorizationHelper = authorizationHelper;
            this.company = company;
            InitializeComponent();
            InitializeUi();
            // Must exist before PreselectProductType, because setting the combo selection raises
            // SelectionChanged, which clears and refills this dictionary.
            this.modelDictionary = new MultiDimDictList();
            PreselectProductType(productType);
        }

        private void PreselectProductType(ProductType productType)
        {
            // A selection only takes if productType matches an item in the combo's ItemsSource;
            // otherwise nothing is selected and the grid stays empty.
            ProductTypeComboBox.SelectedItem = productType;
        }

        /// <summary>
        /// Always clears first, so a product type with no models leaves an empty grid with OK
        /// disabled.
        /// </summary>
        private void UpdateModelGrid()
        {
            ClearGridModels();
            if (viewModel.ProductModels.Count > 0)
            {
                CreateModelDictionary();
                CreateGrid();
            }
        }

        private void ClearGridModels()
        {
            modelGroupsKeys.Clear();
            modelDictionary.Clear();
            ModelsGrid.Children.Clear();
            ModelsGrid.RowDefinitions.Clear();
            ModelsGrid.ColumnDefinitions.Clear();
            currentlySelectedModelTextblock = null;
            currentlySelectedModelTextblockStyle = null;
            // Resetting the selection and disabling OK prevents a model chosen under the previous
            // product type from being confirmed.
            SelectedModel = string.Empty;
            ModelsScrollViewer.ScrollToTop();
            OkButton.IsEnabled = false;
        }

        private void InitializeUi()
        {
            var currentUser = userManager.CurrentUser;
            var accessibleProductTypes = authorizationHelper.GetRestrictedProductTypes(currentUser, company);

            // A null or empty restriction list means no restriction, so every product type from
            // the view model is offered.
            if (accessibleProductTypes != null && accessibleProductTypes.Any())
            {
                var accessibleDisplayProducts = new List<ProductType>();
                // Maps each restricted type to the view model's own instance with the same Id and
                // drops ids it lacks; for example, restricted ids A and C against view model types
                // A and B yield just A.
                accessibleDisplayProducts.AddRange(accessibleProductTypes.Select(productType => viewModel.ProductTypes.Find(c => c.Id == productType.Id)).Where(product => product != null));

                this.ProductTypeComboBox.ItemsSource = accessibleDisplayProducts;
            }
            else
            {
                this.ProductTypeComboBox.ItemsSource = viewModel.ProductTypes;
            }
            // Set before the handler is attached, so this reset does not trigger a grid rebuild.
            ProductTypeComboBox.SelectedIndex = -1;
            ProductTypeComboBox.IsEnabled = true;
            ProductTypeComboBox.SelectionChanged += ProductTypeComboBox_SelectionChanged;

            OkButton.Click += OkButton_Click;
            OkButton.IsEnabled = false;
        }

        private void CreateGrid()
        {
            CreateGridColumns(modelGroupsKeys);
            int currentColumn = 0;
            foreach (string key in this.modelGroupsKeys)
            {
                // The row count is the longest group's caption count, so every column gets the
                // same number of rows and shorter columns are padded with blank cells.
                int rows = CountNeededRows();
                if (modelDictionary.ContainsKey(key))
                {
                    SetGridColumnData(modelDictionary[key], currentColumn++, rows);
                }
            }
        }

        private void CreateModelDictionary()
        {
            // Records which group ids have been seen, so each group's caption list is created
            // once, on its first model.
            var modelGroupId = new HashSet<string>();
            foreach (var model in viewModel.ProductModels)
            {
                // Models with no group or with a hidden group never appear in the grid.
                if (model.ModelGroup != null && !model.ModelGroup.IsHidden)
                {
                    if (modelGroupId.Add(model.ModelGroup.Id))
                    {
                        this.modelDictionary.Add(model.ModelGroup.Id, new List<string>());
                    }
                    modelDictionary[model.ModelGroup.Id].Add(model.Caption);
                }
            }

            // The default string sort followed by Reverse yields descending order, and then
            // "Default" is moved to the end. For example, A, Default, B sorts to A, B, Default,
            // reverses to Default, B, A, and ends as B, A, Default.
            modelGroupsKeys = modelGroupId.ToList();
            modelGroupsKeys.Sort();
            modelGroupsKeys.Reverse();

            if (modelGroupsKeys.Contains("Default"))
            {
                modelGroupsKeys.Remove("Default");
                modelGroupsKeys.Add("Default");
            }
        }

        /// <summary>
        /// Adds one column and one row-0 header per key; row 0 itself is added only once, on the
        /// first key.
        /// </summary>
        private void CreateGridColumns(List<string> columnHeadersNames)
        {
            int currentColumn = 0;
            foreach (string key in columnHeadersNames)
            {
                var columnDef = new ColumnDefinition();
                ModelsGrid.ColumnDefinitions.Add(columnDef);

                var rowDef = new RowDefinition();
                if (currentColumn == 0)
                {
                    ModelsGrid.RowDefinitions.Add(rowDef);
                }

                var textBlock = new TextBlock();
                textBlock.Text = key;

                // FindResource throws when the key is not found. The exception is traced and the
                // header keeps its default style.
                try
                {
                    textBlock.Style = (Style)this.FindResource("waf:GridColumnHeaderTextBlock");
                }
                catch (Exception e)
                {
                    Tracer.TraceException(e);
                }

                Grid.SetRow(textBlock, 0);
                Grid.SetColumn(textBlock, currentColumn);
                ModelsGrid.Children.Add(textBlock);
                currentColumn++;
            }
        }

        /// <summary>
        /// Returns the largest caption count among the listed groups; for groups of 3, 5 and 2
        /// captions it returns 5.
        /// </summary>
        private int CountNeededRows()
        {
            int rows = 0;
            foreach (string key in this.modelGroupsKeys)
            {
                if (modelDictionary.ContainsKey(key))
                {
                    if (modelDictionary[key].Count > rows)
                    {
                        rows = modelDictionary[key].Count;
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Sorts the group's captions in place, then fills rows 1 to rows, leaving row 0 for the
        /// header.
        /// </summary>
        private void SetGridColumnData(List<string> columnData, int column, int rows)
        {
            columnData.Sort();
            for (int currentRow = 1; currentRow <= rows; currentRow++)
            {
                RowDefinition rowDef = new RowDefinition();
                // Data row definitions are added only while filling column 0, so later columns
                // reuse those rows.
                if (column == 0)
                {
                    ModelsGrid.RowDefinitions.Add(rowDef);
                }

                TextBlock textBlock = new TextBlock();
                // For example, with rows = 5 and 3 captions, rows 4 and 5 get blank cells without
                // a click handler, so they cannot be selected.
                if (currentRow <= columnData.Count)
                {
                    textBlock.Text = columnData[currentRow - 1];
                    textBlock.MouseDown += TextBlock_MouseDown;
                }
                else
                {
                    textBlock.Text = string.Empty;
                }
                
                try
                {
                    // Rows alternate between the two styles: odd rows, starting with row 1, use
                    // the alternating style.
                    if (currentRow % 2 == 0)
                    {
                        textBlock.Style = (Style)this.FindResource("waf:GridItemTextBlock");
                    }
                    else
                    {
                        textBlock.Style = (Style)this.FindResource("waf:GridItemTextBlockAlternatingColRow");
                    }
                }
                catch (Exception e)
                {
                    Tracer.TraceException(e);
                }

                Grid.SetRow(textBlock, currentRow);
                Grid.SetColumn(textBlock, column);
                ModelsGrid.Children.Add(textBlock);
            }
        }

        private void ProductTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A non-negative index selects a type and rebuilds the grid; -1 clears it.
            if (ProductTypeComboBox.SelectedIndex >= 0)
            {
                viewModel.ProductTypeSelected(company, (ProductType)ProductTypeComboBox.SelectedItem);
                viewModel.ElectricalArchitectureSelected(company, (ProductType)ProductTypeComboBox.SelectedItem, null);
                UpdateModelGrid();
                ModelsStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                ClearGridModels();
            }
        }

        private void TextBlock_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is TextBlock)
            {
                TextBlock currentlyClicked = (TextBlock)sender;
                // Puts the original style back on the previously selected cell when a different
                // cell is clicked.
                if (currentlyClicked != currentlySelectedModelTextblock && currentlySelectedModelTextblock != null)
                {
                    currentlySelectedModelTextblock.Style = currentlySelectedModelTextblockStyle;
                }

                // The style is saved only for a newly clicked cell. Otherwise, clicking the same
                // cell twice would save the highlight style as its original.
                if (currentlyClicked != currentlySelectedModelTextblock)
                {
                    currentlySelectedModelTextblockStyle = currentlyClicked.Style;
                }
                currentlySelectedModelTextblock = currentlyClicked;

                try
                {
                    currentlyClicked.Style = (Style)this.FindResource("waf:GridItemTextBlockSelected");
                }
                catch (Exception err)
                {
                    Tracer.TraceException(err);
                }

                OkButton.IsEnabled = true;
                SelectedModel = currentlyClicked.Text;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the view's direct parent is a Window.
            if (this.Parent is Window)
            {
                this.Cursor = Cursors.Wait;
                Window window = (Window)this.Parent;
                try
                {
                    // Setting DialogResult throws when the window was not shown as a dialog. The
                    // exception is traced and the finally block still closes the window.
                    window.DialogResult = true;
                }
                catch (Exception err)
                {
                    Tracer.TraceException(err);
                }
                finally
                {
                    window.Close();
                }
            }
        }
    }
}
