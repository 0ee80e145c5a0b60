#pragma warning disable 1591

namespace SeldeVan.Waf.ProductIdentification.Ui.Views {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shell;
    
    
    /// <summary>
    /// ModelPickerView
    /// </summary>
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage()]
    public class ModelPickerView : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        private SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain.Company company;

        private SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain.ElectricalArchitecture architecture;

        private SeldeVan.Waf.ProductIdentification.Ui.Presenters.ModelPickerPresenter modelPresenter;

        private SeldeVan.Waf.ProductIdentification.Ui.Presenters.IProductProfileViewModel presenter;

        private System.Collections.Generic.List<SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain.ProductModel> vce_ProductModels;

        private System.Windows.Controls.TextBlock h_PreSelectionTextblock;

        private System.Windows.Style s_PreSelectionTextblock;

        private string selectedModel;

        #line 5 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.Border ButtonBorder;
        
        #line default
        #line hidden
        
        
        #line 13 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.Button OkButton;
        
        #line default
        #line hidden
        
        
        #line 17 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.Button CancelButton;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.DockPanel PageContentPanel;
        
        #line default
        #line hidden
        
        
        #line 37 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.TextBlock MessageTextBlock;
        
        #line default
        #line hidden
        
        
        #line 39 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.StackPanel ContentPanel;
        
        #line default
        #line hidden
        
        
        #line 49 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.TextBlock ProductTypeLabel;
        
        #line default
        #line hidden
        
        
        #line 60 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.ComboBox ProductTypeComboBox;
        
        #line default
        #line hidden
        
        
        #line 78 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.StackPanel ModelsStackPanel;
        
        #line default
        #line hidden
        
        
        #line 84 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.TextBlock TitleLabel;
        
        #line default
        #line hidden
        
        
        #line 89 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.Separator TitleSeparator;
        
        #line default
        #line hidden
        
        
        #line 98 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.ScrollViewer ModelsScrollViewer;
        
        #line default
        #line hidden
        
        
        #line 108 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
        internal System.Windows.Controls.Grid ModelsGrid;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// ModelPickerView Constructor
        /// </summary>
        public ModelPickerView(SeldeVan.Waf.ProductIdentification.Ui.Presenters.IProductProfileViewModel presenter, SeldeVan.Waf.ProductIdentification.Ui.Presenters.ModelPickerPresenter modelPresenter, SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain.Company company, SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain.ElectricalArchitecture architecture) {
            this.presenter = presenter;
            this.modelPresenter = modelPresenter;
            this.company = company;
            this.architecture = architecture;
            // Initialize Generated Parts
            InitializeComponent();
            
            // Initialize Mandatory Data
            this.InitializeMandatoryData();
            
            // Subscribe for Events
            modelPresenter.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.ModelPresenter_PropertyChanged);
        }
        
        /// <summary>
        /// Initialize mandatory Data.
        /// </summary>
        private void InitializeMandatoryData() {
            ProductTypeComboBox.ItemsSource = presenter.ProductTypes;
            ProductTypeComboBox.SelectedIndex = -1;
            ProductTypeComboBox.IsEnabled = true;
            ProductTypeComboBox.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(ProductTypeComboBox_SelectionChanged);
            OkButton.Click += new System.Windows.RoutedEventHandler(OkButton_Click);
            CancelButton.Click += new System.Windows.RoutedEventHandler(CancelButton_Click);
            OkButton.IsEnabled = false;
        }

        private void ClearPreviousSelection() {
            ModelsGrid.Children.Clear();
            ModelsGrid.RowDefinitions.Clear();
            ModelsGrid.ColumnDefinitions.Clear();
            h_PreSelectionTextblock = null;
            s_PreSelectionTextblock = null;
            selectedModel = string.Empty;
            ModelsScrollViewer.ScrollToTop();
            OkButton.IsEnabled = false;
        }

        private void CreateGridColumns(List<string> ColumnHeadersNames) {
            int ColumnCounter = 0;
            foreach (string ColumnHeader in ColumnHeadersNames) {
                ColumnDefinition col = new ColumnDefinition();
                ModelsGrid.ColumnDefinitions.Add(col); // add column to Grid object

                if (ColumnCounter == 0) {
                    RowDefinition row = new RowDefinition();
                    ModelsGrid.RowDefinitions.Add(row); // add first row containing Column headers to Grid object
                }

                TextBlock ColumnHeaderText = new TextBlock();
                ColumnHeaderText.Text = ColumnHeader;
                try {
                    ColumnHeaderText.Style = (Style) this.FindResource("waf:GridColumnHeaderTextBlock");
                } catch (Exception e) {
                    SeldeVan.Baf.Utility.Tracing.Tracer.TraceException(e);
                }
                Grid.SetRow(ColumnHeaderText, 0); // Set the textblock to 1st row
                Grid.SetColumn(ColumnHeaderText, ColumnCounter);
                ModelsGrid.Children.Add(ColumnHeaderText);

                ColumnCounter++;

            }
        }
        private int CountNeededRows() {
            int RowCount = 0;
            foreach (string GroupName in modelPresenter.ModelGroups) {
                if (modelPresenter.ModelDictionary.ContainsKey(GroupName) &&
                    modelPresenter.ModelDictionary[GroupName].Count > RowCount) {
                    RowCount = modelPresenter.ModelDictionary[GroupName].Count;
                }
            }
            return RowCount;
        }
        private void SetGridColumnData(List<string> columnData, int column,int rows) {
            // rows = max number of rows to be created
            columnData.Sort();
            for (int row = 1; row <= rows; row++) { // first row is header
                if (ModelsGrid.RowDefinitions.Count <= row) {
                    RowDefinition rowDef = new RowDefinition();
                    ModelsGrid.RowDefinitions.Add(rowDef); 
                }

                TextBlock textBlock = new TextBlock(); // create single cell to place on Grid
                if (row <= columnData.Count) {
                    textBlock.Text = columnData[row - 1];
                    textBlock.MouseDown += TextBlock_MouseDown;
                } else {
                    textBlock.Text = string.Empty;
                }
                //Set Colors to keep it readable
                try {
                    if ((row % 2) == 0) { 
                        textBlock.Style = (Style)FindResource("waf:GridItemTextBlock");
                    } else {
                        textBlock.Style = (Style)FindResource("waf:GridItemTextBlockAlternatingColRow");
                    }
                } catch (Exception e) {
                    SeldeVan.Baf.Utility.Tracing.Tracer.TraceException(e);
                }
                Grid.SetRow(textBlock, row);
                Grid.SetColumn(textBlock, column);
                ModelsGrid.Children.Add(textBlock);
            }
        }
        public List<Domains.ProductProfileDomain.ProductModel> GetProductModelsList() {
            if (vce_ProductModels == null) {
                vce_ProductModels = new List<Domains.ProductProfileDomain.ProductModel>();
                foreach (Domains.ProductProfileDomain.ProductType productType in presenter.ProductTypes) {
                    presenter.ProductTypeSelected(company, productType);
                    foreach(Domains.ProductProfileDomain.ProductModel model in presenter.ProductModels) { 
                        vce_ProductModels.Add(model);
                    }
                }
            }
            return vce_ProductModels;
        }
        public Domains.ProductProfileDomain.ProductModel FindProductModel(string ModelName) {
            foreach (Domains.ProductProfileDomain.ProductModel model in GetProductModelsList()) {
                if (string.Compare(model.Caption, ModelName, true) == 0) {
                    return model;
                }

            }
            return null;
        }
        
        private void ModelPresenter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (string.Compare(e.PropertyName, "ModelGroups") == 0) {  // New Column header Data has arrived
                CreateGridColumns(modelPresenter.ModelGroups);
                return;
            }
            // New Models Data has arrived
            if (string.Compare(e.PropertyName, "ModelDictionary") == 0) {
                int ColumnCounter = 0;
                foreach (string GroupName in modelPresenter.ModelGroups) {
                    int rowCount = this.CountNeededRows();
                    if (modelPresenter.ModelDictionary.ContainsKey(GroupName)) {

                        this.SetGridColumnData(modelPresenter.ModelDictionary[GroupName], ColumnCounter,
                            rowCount); 
                    }
                    ColumnCounter++;
                }
            }
        }
        
        private void ProductTypeComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            ClearPreviousSelection();
            if (ProductTypeComboBox.SelectedIndex >= 0) {
                modelPresenter.ProductCategorieSelected(company, (Domains.ProductProfileDomain.ProductType) ProductTypeComboBox.SelectedItem);
                ModelsStackPanel.Visibility = Visibility.Visible;
            }
        }
        
        private void TextBlock_MouseDown(object sender, System.Windows.Input.MouseEventArgs e) {
            if (sender is TextBlock) {
                TextBlock t = (TextBlock)sender;
                if (t != h_PreSelectionTextblock) {
                    if (h_PreSelectionTextblock != null) {
                        h_PreSelectionTextblock.Style = s_PreSelectionTextblock;
                    }
                    h_PreSelectionTextblock = t;
                    s_PreSelectionTextblock = t.Style;
                }
                try {
                    t.Style = (Style)FindResource("waf:GridItemTextBlockSelected");
                } catch (Exception ex) {
                    SeldeVan.Baf.Utility.Tracing.Tracer.TraceException(ex);
                }
                OkButton.IsEnabled = true;
                selectedModel = t.Text;
            }
        }
        
        private void OkButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            modelPresenter.UpdateValidatedProperties(selectedModel);
            if (this.Parent is Window) {
                this.Cursor = System.Windows.Input.Cursors.Wait;
                Window w = (Window)this.Parent;
                try {
                    w.DialogResult = true;
                } catch (Exception exception) {
                    SeldeVan.Baf.Utility.Tracing.Tracer.TraceException(exception);
                } finally {
                    w.Close();
                }
            }
        }
        
        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e) {
            ProductTypeComboBox.SelectedIndex = -1;
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/SeldeVan.Waf.ProductIdentification.Ui;component/views/modelpickerview.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\..\Waf\SeldeVan.Waf.ProductIdentification.Ui\Views\ModelPickerView.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.ButtonBorder = ((System.Windows.Controls.Border)(target));
            return;
            case 2:
            this.OkButton = ((System.Windows.Controls.Button)(target));
            return;
            case 3:
            this.CancelButton = ((System.Windows.Controls.Button)(target));
            return;
            case 4:
            this.PageContentPanel = ((System.Windows.Controls.DockPanel)(target));
            return;
            case 5:
            this.MessageTextBlock = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 6:
            this.ContentPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 7:
            this.ProductTypeLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 8:
            this.ProductTypeComboBox = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 9:
            this.ModelsStackPanel = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 10:
            this.TitleLabel = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 11:
            this.TitleSeparator = ((System.Windows.Controls.Separator)(target));
            return;
            case 12:
            this.ModelsScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 13:
            this.ModelsGrid = ((System.Windows.Controls.Grid)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
