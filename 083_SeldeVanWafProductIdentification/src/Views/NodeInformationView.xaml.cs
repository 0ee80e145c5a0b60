/*
 * Code-behind for a WPF view that compares a product's nodes as reported by the product itself
 * (physical) with the central configuration (central). The constructor takes the current product
 * from the view model and the current user from the user manager. It then fills the mismatch list,
 * shows a warning or information banner chosen by the view model's identifier, and selects the
 * first row. Selecting a row rebuilds a tree of hardware, sub-hardware and software/data
 * comparison grids, with a lock section when the central node is locked. A ProductMismatch change
 * on the product refreshes the list on the UI thread and removes that lock section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Extensions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Controls;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Extensions;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Factories;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Threading;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    [ExcludeFromCodeCoverage]
    public partial class NodeInformationView
    {
        /// <summary>
        /// Read once from the view model in the constructor, and every event subscription is made
        /// on this instance, so a later change of the view model's CurrentProduct is not followed
        /// by this view.
        /// </summary>
        IEswpsProduct currentProduct;
        /// <summary>
        /// Captured at construction; GetInlineWarningMessage uses it to choose between the two
        /// banner formats.
        /// </summary>
        private readonly User currentUser;
        private readonly IProductManager productManager;
        private readonly ICentralConfigurationManager centralConfigurationManager;
        private readonly IUserManager userManager;
        private readonly IViewFactory viewFactory;
        private readonly IErrorHandler errorHandler;
        private readonly IExecutionContext executionContext;
        public NodeInformationViewModel nodeInformationViewModel;

        public NodeInformationView(
            SeldeVan.Waf.ProductIdentification.Ui.ViewModels.NodeInformationViewModel nodeInformationViewModel,
            IProductManager productManager,
            IUserManager userManager,
            ICentralConfigurationManager centralConfigurationManager,
            IViewFactory viewFactory,
            IErrorHandler errorHandler,
            IExecutionContext executionContext)
        {
            this.nodeInformationViewModel = nodeInformationViewModel;
            this.currentProduct = this.nodeInformationViewModel.CurrentProduct;
            this.currentUser = userManager.CurrentUser;
            this.productManager = productManager;
            this.centralConfigurationManager = centralConfigurationManager;
            this.userManager = userManager;
            this.viewFactory = viewFactory;
            this.errorHandler = errorHandler;
            this.executionContext = executionContext;

            // Must run before the two calls below, because they set properties on elements
            // declared in XAML (ProductMismatchTable, Timestamp, InlineMessage).
            this.InitializeComponent();
            this.InitializeDataContext();
            this.InitializeInlineMessage(this.nodeInformationViewModel.Identifier);

            Tracer.TraceVerboseEntered();

            // Attached before SelectedIndex is set, so that selecting the first row raises
            // SelectionChanged and the detail tree is filled straight away.
            this.ProductMismatchTable.SelectionChanged += ProductMismatchTable_SelectionChanged;
            // First subscription; OnLoaded removes and re-adds it and OnUnloaded removes it, so
            // the view holds one subscription while loaded and none after unloading.
            this.currentProduct.PropertyChanged += CurrentProductMismatch_PropertyChanged;
            if (this.ProductMismatchTable.HasItems)
            {
                this.ProductMismatchTable.SelectedIndex = 0;
            }

            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }


        private void CurrentProductMismatch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any other property change on the product leaves the list and tree as they are.
            if (e.PropertyName != "ProductMismatch")
            {
                return;
            }

            try
            {
                // Dispatcher.Invoke runs the update synchronously on the view's UI thread, so the
                // handler also works when PropertyChanged is raised from another thread; the
                // raising thread waits until the update is done.
                this.Dispatcher.Invoke(new Action(() => 
                {
                    Tracer.TraceVerboseEntered("Mismatch table updated");
                    this.ProductMismatchTable.ItemsSource = nodeInformationViewModel.ProductMismatch;
                    
                    if (this.DetailInfoTreeView != null && this.DetailInfoTreeView.Items.Count > 0 )
                    {
                        var currentNode = (TreeViewItem)this.DetailInfoTreeView.Items[0];
                        // The lock section is the only tree item named LockedItemView, and
                        // SetDetailedMismatchInfo adds it first, so checking index 0 is enough to
                        // find it. Hardware and software items have no name and stay.
                        if (currentNode.Name == "LockedItemView")
                        {
                            this.DetailInfoTreeView.Items.RemoveAt(0);
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // A failure in the update is traced and not rethrown, so it does not reach the
                // code that raised PropertyChanged.
                Tracer.TraceException(ex);
            }
        }

        private void InitializeDataContext()
        {
            ProductMismatchTable.ItemsSource = nodeInformationViewModel.ProductMismatch;

            // The timestamp binds directly to the product, not to the view model.
            this.Timestamp.DataContext = this.currentProduct;
        }

        /// <summary>
        /// Locked nodes and mismatch/missing-data use the same warning text and differ only in the
        /// header. NODE_INFORMATION builds an information banner from the cached-data lines
        /// followed by the control unit text. Any other identifier leaves the banner unchanged.
        /// </summary>
        private void InitializeInlineMessage(ProductStatusItem.Identifiers identifier) 
        {
            string inlineMessageText = string.Empty;
            if (ProductStatusItem.Identifiers.NODE_LOCKED == identifier)
            {
                inlineMessageText = GetInlineWarningMessage();
                InlineMessage.ShowMessage(InlineMessageType.Warning, inlineMessageText, UiTexts.hdrNodeInformation_lockedNodes);
            }
            else if (ProductStatusItem.Identifiers.NODE_MISMATCH == identifier || 
                ProductStatusItem.Identifiers.NODE_MISSING_DATA == identifier)
            {
                inlineMessageText = GetInlineWarningMessage();
                InlineMessage.ShowMessage(InlineMessageType.Warning, inlineMessageText, UiTexts.hdrNodeInformation_mismatch);
            }
            else if (ProductStatusItem.Identifiers.NODE_INFORMATION == identifier)
            {
                inlineMessageText += GetInlineOldCachedDataMessage();
                inlineMessageText += UiTexts.msgProductDataMismatch_ControlUnitInformation;
                InlineMessage.ShowMessage(InlineMessageType.Information, inlineMessageText, UiTexts.hdrNodeInformation_information);
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // Removing before adding keeps exactly one subscription. Without the removal, the
            // first load would add a second one on top of the constructor's, and the handler would
            // run twice for each change.
            this.currentProduct.PropertyChanged -= CurrentProductMismatch_PropertyChanged;
            this.currentProduct.PropertyChanged += CurrentProductMismatch_PropertyChanged;
            // Run on load because ActualWidth values are only known after layout.
            SetProductMismatchColumnWidths();
        }

        private void OnUnloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            this.currentProduct.PropertyChanged -= CurrentProductMismatch_PropertyChanged;
        }

        private void ProductMismatchTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // With no selection, for example after ItemsSource is replaced, nothing happens
                // and the previous tree stays.
                var table = sender as ListView;
                if (table != null && table.SelectedItem != null)
                {
                    // Rows are expected to be EcuMismatch; any other item type throws here and is
                    // traced by the catch below.
                    this.SetDetailedMismatchInfo((EcuMismatch)table.SelectedItem);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
        }

        private void OnTreeViewItemSelected(object sender, RoutedEventArgs e)
        {
            var item = this.DetailInfoTreeView.SelectedItem as TreeViewItem;
            if (item != null)
            {
                // Set unselected and expanded to not look odd in UI.
                item.IsSelected = false;
                item.IsExpanded = true;
            }
        }

        /// <summary>
        /// Always clears the tree and makes it visible; a null mismatch leaves it empty. Items are
        /// added in this order: lock section (when locked), hardware, sub-hardware (only when there
        /// are sub-hardware pairs), software.
        /// </summary>
        private void SetDetailedMismatchInfo(EcuMismatch em)
        {
            this.DetailInfoTreeView.Items.Clear();
            this.DetailInfoTreeView.Visibility = Visibility.Visible;

            Tracer.TraceVerboseEntered();

            if (em != null)
            {
                var physicalHardware = em.Node.PhysicalNodeHardwareComponents();
                var centralHardware = em.Node.CentralNodeHardwareComponents();
                // The pair holds the first central and the first physical component marked as main
                // hardware; either side is null when no component is marked.
                var hardwarePair = new LogicalPair<HardwareComponent>(centralHardware.FirstOrDefault(e => e.IsMainHardWare), physicalHardware.FirstOrDefault(e => e.IsMainHardWare));
                // The pairer receives the physical sub-hardware first and the central list second;
                // an empty result keeps the sub-hardware section out of the tree below.
                var subHwPairs = new HardwareComponentPairer().ToPairedList(physicalHardware.Where(e => e.IsSubHardWare), centralHardware.Where(e => e.IsSubHardWare).ToList());
                var hardwareTreeViewItem = this.BuildHardwareTreeViewItem(hardwarePair, UiTexts.hdrHardware, em.HardwareMismatch, em.EcuName);
                var subHardwareTreeViewItem = this.BuildSubHardwareTreeViewItem(subHwPairs, UiTexts.hdrSubHardware, em.SubHardwareMismatch, em.Node.Protocol);

                var physicalSoftware = em.Node.PhysicalNodeSoftwareComponents();
                var centralSoftware = em.Node.CentralNodeSoftwareComponents();

                var physicalData = em.Node.PhysicalNodeDataComponents();
                var centralData = em.Node.CentralNodeDataComponents();

                var softwarePairs = new SoftwareComponentPairer().ToPairedList(physicalSoftware, centralSoftware);
                var dataPairs = new DataComponentPairer().ToPairedList(physicalData, centralData);
                // Software and data components share a single section and a single mismatch flag.
                var softwareTreeViewItem = this.BuildSoftwareTreeViewItem(softwarePairs, dataPairs, UiTexts.hdrSoftware, em.SoftwareMismatch);

                // Shown only when a central node exists and is locked. It is added before the
                // other sections, which places it at index 0, where the ProductMismatch handler
                // looks for it.
                if (em.Node.CentralNode != null && em.Node.CentralNode.LockStatus.Locked)
                {
                    var itemHeader = this.CreateTreeViewItemHeader(UiTexts.hdrLockInformation, Images.GetImageSource(Images.ImageTypeSmall.Lock), null);
                    // A new lock view model and view are created each time a row is selected.
                    var vm = new LockInformationViewModel(this.currentProduct, this.productManager, this.userManager, this.centralConfigurationManager, em.Node.CentralNode, this.viewFactory, this.errorHandler, this.executionContext);
                    Tracer.TraceVerbose("Created new LockInformationViewModel");
                    itemHeader.Items.Add(new LockInformationView(vm));
                    itemHeader.IsExpanded = true;
                    this.DetailInfoTreeView.Items.Add(itemHeader);
                }

                // A section is expanded only when its mismatch value is present and equals
                // Mismatch; a null value or any other value leaves it collapsed.
                softwareTreeViewItem.IsExpanded = (em.SoftwareMismatch.HasValue && em.SoftwareMismatch.Equals(MismatchType.Mismatch));
                hardwareTreeViewItem.IsExpanded = (em.HardwareMismatch.HasValue &&
                                                   em.HardwareMismatch.Equals(MismatchType.Mismatch));
                subHardwareTreeViewItem.IsExpanded = (em.SubHardwareMismatch.HasValue && em.SubHardwareMismatch.Equals(MismatchType.Mismatch));

                this.InformationLabel.Text = string.Format(UiTexts.hdrControlUnitInformation, em.EcuName);

                this.DetailInfoTreeView.Items.Add(hardwareTreeViewItem);

                if (subHwPairs.Any())
                {
                    this.DetailInfoTreeView.Items.Add(subHardwareTreeViewItem);
                }

                this.DetailInfoTreeView.Items.Add(softwareTreeViewItem);

                // Scrolls to the first expanded section in the order hardware, sub-hardware,
                // software, and falls back to hardware when none is expanded.
                if (hardwareTreeViewItem.IsExpanded)
                {
                    // Force WPF TreeView to let the hardware component show first
                    hardwareTreeViewItem.BringIntoView();
                }
                else if (subHardwareTreeViewItem.IsExpanded)
                {
                    subHardwareTreeViewItem.BringIntoView();
                }
                else if (softwareTreeViewItem.IsExpanded)
                {
                    softwareTreeViewItem.BringIntoView();
                }
                else
                {
                    hardwareTreeViewItem.BringIntoView();
                }
            }
        }

        /// <summary>
        /// Builds up to two independent lines. The first is added when central data is in use and
        /// was retrieved more than 24 hours ago by local time: retrieved 30 hours ago gives 30 &gt;
        /// 24 and the line is added, while exactly 24 hours does not. The second is added when the
        /// product has physical nodes and is either disconnected or reports Weak reliability.
        /// </summary>
        private string GetInlineOldCachedDataMessage()
        {
            string result = string.Empty;

            if (currentProduct.CentralData.HasValue && currentProduct.CentralData.Value)
            {
                if (currentProduct.CentralDataRetrievedAt.HasValue)
                {
                    var timeOut = TimeSpan.FromHours(24);
                    var time = DateTime.Now - currentProduct.CentralDataRetrievedAt.Value;
                    bool cachedDataIsOld = time > timeOut;
                    if (cachedDataIsOld)
                    {
                        result += UiTexts.msgProductDataMismatch_CachedProductData + "\n";
                    }
                }
            }
            if (currentProduct.PhysicalNodes.Count > 0 
                && (!currentProduct.IsConnected || currentProduct.InformationReliability == InformationReliability.Weak))
            {
                result += UiTexts.msgProductDataMismatch_CachedCentralData + "\n";
            }

            return result;
        }

        /// <summary>
        /// Collects " - " bullet lines in this order: missing nodes, hardware, sub-hardware,
        /// software, primary boot loader, locked nodes. The list is placed, after a newline and the
        /// cached-data lines, into one of two format strings. With no ProductMismatch, only the
        /// cached-data lines appear.
        /// </summary>
        private string GetInlineWarningMessage()
        {
            string inlineMessageText = string.Empty;

            if (currentProduct.ProductMismatch != null)
            {
                inlineMessageText += GetMismatchErrorMessage();
                inlineMessageText += GetSubHardwareMismatchErrorMessage();
                if (!currentProduct.ProductMismatch.SoftwareMismatch.Equals(MismatchType.Match))
                {
                    inlineMessageText +=  " - " + UiTexts.msgProductDataMismatch_Software + "\n";
                    // The boot-loader line can only appear together with the software line.
                    if (this.HasProductPblSoftwareComponent())
                    {
                        inlineMessageText += " - " + UiTexts.msgProductDataMismatch_PrimaryBootLoaderNotSupported + "\n";
                    }
                }
                if (currentProduct.ProductMismatch.CentralNodesLocked)
                {
                    inlineMessageText += " - " + UiTexts.msgProductDataMismatch_ProductNodeLocked + "\n";
                }
            }

            // Relies on the enum order: any architecture whose value is at or below Tea2, shown to
            // a normal user, gets the TEA2 format.
            if (currentProduct.ElectricalArchitecture.Architecture <= Domains.ProductProfileDomain.ElectricalArchitecture.Type.Tea2
                && this.currentUser.IsNormalUser)
            {
                return string.Format(UiTexts.msgProductDataMismatch_DetailsConcaternateTEA2, "\n" + this.GetInlineOldCachedDataMessage() + inlineMessageText );
            }

            return string.Format(UiTexts.msgProductDataMismatch_DetailsConcaternate, "\n" + this.GetInlineOldCachedDataMessage() + inlineMessageText);
        }

        /// <summary>
        /// Each of the three checks stands alone, so up to three lines can be added.
        /// </summary>
        private string GetMismatchErrorMessage()
        {
            string mismatchMsg = string.Empty;
            if (!currentProduct.ProductMismatch.CentralNodesMissing.Equals(MismatchType.Match))
            {
                mismatchMsg += " - " + UiTexts.msgProductDataMismatch_CentralSystemNodeMissing + "\n";
            }
            if (!currentProduct.ProductMismatch.PhysicalNodesMissing.Equals(MismatchType.Match))
            {
                mismatchMsg += " - " + UiTexts.msgProductDataMismatch_ProductNodeMissing + "\n";
            }
            if (!currentProduct.ProductMismatch.HardwareMismatch.Equals(MismatchType.Match))
            {
                mismatchMsg += " - " + UiTexts.msgProductDataMismatch_Hardware + "\n";
            }

            return mismatchMsg;
        }

        /// <summary>
        /// Unlike GetMismatchErrorMessage, this is an else-if chain, so at most one line is added.
        /// Central missing takes priority over physical missing, which takes priority over a plain
        /// sub-hardware mismatch.
        /// </summary>
        private string GetSubHardwareMismatchErrorMessage()
        {
            string text = string.Empty;
            if (!currentProduct.ProductMismatch.SubHardwareCentralNodesMissing.Equals(MismatchType.Match))
            {
                text += " - " + UiTexts.msgProductDataMismatch_CentralSystemSubHardwareMissing + "\n";
            }
            else if (!currentProduct.ProductMismatch.SubHardwarePhysicalNodesMissing.Equals(MismatchType.Match))
            {
                text += " - " + UiTexts.msgProductDataMismatch_ProductSubHardwareMissing + "\n";
            }
            else if (!currentProduct.ProductMismatch.SubHardwareMismatch.Equals(MismatchType.Match))
            {
                text += " - " + UiTexts.msgProductDataMismatch_SubHardware + "\n";
            }

            return text;
        }

        /// <summary>
        /// Logical nodes without a physical node are skipped. The result is true as soon as any
        /// physical node has a software component whose Module equals "PBL".
        /// </summary>
        private bool HasProductPblSoftwareComponent()
        {
            return
                this.currentProduct.LogicalNodes.Where(node => node.PhysicalNode != null).Any(
                    node => node.PhysicalNode.SoftwareComponents.Any(swc => swc.Module.Equals("PBL")));
        }

        /// <summary>
        /// The header control shows the section text together with its mismatch state. The grid has
        /// a single row for the main hardware pair, wrapped in a one-element array so the same grid
        /// control as for sub-hardware can be used.
        /// </summary>
        private TreeViewItem BuildHardwareTreeViewItem(LogicalPair<HardwareComponent> hw, string headerText, MismatchType? mismatch, string caption)
        {
            var treeViewItem = new TreeViewItem();

            treeViewItem.Header = new TreeViewItemHeaderControl { Mismatch = mismatch, HeaderItemText = headerText };

            var mainHardwareItem = HardwareGridItemViewModelFactory.CreateMainHardwareItem(hw, headerText, mismatch, caption);

            var grid = new HardwareComponentGridControl { DataContext = new { HardwareItems = new[] { mainHardwareItem } } };
            treeViewItem.Items.Add(grid);

            return treeViewItem;
        }

        /// <summary>
        /// One grid row per pair; the node's protocol is passed on to the row factory.
        /// </summary>
        private TreeViewItem BuildSubHardwareTreeViewItem(IList<LogicalPair<HardwareComponent>> subHwPairs, string headerText, MismatchType? mismatch, Protocol protocol)
        {
            var treeViewItem = new TreeViewItem();

            treeViewItem.Header = new TreeViewItemHeaderControl { Mismatch = mismatch, HeaderItemText = headerText };

            var subHardwareItems = HardwareGridItemViewModelFactory.CreateSubHardwareItems(subHwPairs, headerText, protocol);

            var grid = new HardwareComponentGridControl { DataContext = new { HardwareItems = subHardwareItems } };
            treeViewItem.Items.Add(grid);

            return treeViewItem;
        }

        /// <summary>
        /// Each pair becomes a row that is flagged when the two display part numbers differ. The
        /// row also carries the section's overall mismatch and a module name taken from whichever
        /// side is non-null. GroupBy followed by SelectMany puts rows of the same module next to
        /// each other, ordered by first appearance: modules A, B, A come out as A, A, B.
        /// </summary>
        private TreeViewItem BuildSoftwareTreeViewItem(IEnumerable<LogicalPair<SoftwareComponent>> softwareLogicalPairs, IEnumerable<LogicalPair<DataComponent>> dataComponentsLogicalPairs, string headerText, MismatchType? mismatch)
        {
            var treeViewItem = new TreeViewItem();
            treeViewItem.Header = new TreeViewItemHeaderControl { Mismatch = mismatch, HeaderItemText = headerText };

            var gridDataList = softwareLogicalPairs
                .Select(sw => new
                {
                    IsMismatch = sw.Physical.ToDisplayPartnumber() != sw.Central.ToDisplayPartnumber(),
                    mismatch,
                    Module = sw.AnyNonNull().ToString(),
                    Physical = sw.Physical.ToDisplayPartnumber(),
                    Central = sw.Central.ToDisplayPartnumber()
                }).GroupBy(i => i.Module).SelectMany(i => i).ToList();

            var dataList = dataComponentsLogicalPairs
                .Select(hw => new
                {
                    IsMismatch = hw.Physical.ToDisplayPartnumber() != hw.Central.ToDisplayPartnumber(),
                    mismatch,
                    Module = hw.AnyNonNull().ToString(),
                    Physical = hw.Physical.ToDisplayPartnumber(),
                    Central = hw.Central.ToDisplayPartnumber()
                })
                .GroupBy(i => i.Module)
                .SelectMany(i => i).ToList();

            // Data rows are appended after all software rows, not mixed in by module.
            gridDataList.AddRange(dataList);

            var grid = new SoftwareComponentGridControl { DataContext = new { SoftwareItems = gridDataList } };
            treeViewItem.Items.Add(grid);

            return treeViewItem;
        }

        /// <summary>
        /// Builds a header of text plus an optional image with an optional tooltip. Every item
        /// built here is named LockedItemView, so the ProductMismatch handler will remove it
        /// whenever it is first in the tree.
        /// </summary>
        private TreeViewItem CreateTreeViewItemHeader(string header, ImageSource imageSource, string tooltip)
        {
            var stackpanel = new StackPanel { Orientation = Orientation.Horizontal };

            var textBlock = new TextBlock
            {
                Style = (Style)FindResource("waf:DataEntryHeaderTextBlock"),
                VerticalAlignment = VerticalAlignment.Center,
                Text = header
            };

            stackpanel.Children.Add(textBlock);

            if (imageSource != null)
            {
                var image = new Image()
                {
                    Stretch = Stretch.None,
                    Source = imageSource
                };

                if (!string.IsNullOrEmpty(tooltip))
                {
                    image.ToolTip = tooltip;
                }

                stackpanel.Children.Add(image);
            }

            var treeViewItem = new TreeViewItem()
            {
                Header = stackpanel,
                Name = "LockedItemView"
            };

            return treeViewItem;
        }

        /// <summary>
        /// Narrows columns only when their combined width reaches the table width minus 20. Column
        /// 0 is never changed, and headers are expected to be TextBlocks. Each later header with a
        /// space gets a width based on its longest word so the text can wrap onto two lines.
        /// </summary>
        private void SetProductMismatchColumnWidths()
        {
            double widthSum = 0.0;
            for (int i = 0; i < GridViewProductMismatch.Columns.Count; i++)
            {
                widthSum += GridViewProductMismatch.Columns[i].ActualWidth;
            }

            // Remove scrollbar width
            if (widthSum >= ProductMismatchTable.ActualWidth - 20.0)
            {
                for (int i = 1; i < GridViewProductMismatch.Columns.Count; i++)
                {
                    string headersText = ((TextBlock)GridViewProductMismatch.Columns[i].Header).Text;
                    if (headersText.IsNullOrEmpty())
                    {
                        continue;
                    }

                    int whitespace = headersText.IndexOf(' ');
                    if (whitespace == -1)
                    {
                        continue;
                    }

                    // With more than one whitespace character, the split moves to the second
                    // space: "Central system part" splits into "Central system" and "part".
                    var hasEmptySpace = headersText.Count(char.IsWhiteSpace);
                    if (hasEmptySpace > 1)
                    {
                        whitespace = headersText.IndexOf(' ', whitespace + 1);
                    }

                    string first = headersText.Substring(0, whitespace);
                    string second = headersText.Substring(whitespace + 1);
                    // On equal lengths the second part is used.
                    string longest = first.Length > second.Length ? first : second;

                    double originalHeaderWidth = GridViewProductMismatch.Columns[i].ActualWidth;
                    var originalHeaderTextLength = (double)headersText.Length;
                    // Scales the current width by the share of the longest part in the whole
                    // header and adds 10. For "Hardware mismatch" (17 characters, longest part 8)
                    // at 170 wide: 8 / 17 × 170 + 10 = 90.
                    GridViewProductMismatch.Columns[i].Width = (longest.Length / originalHeaderTextLength * originalHeaderWidth) + 10;
                }
            }
        }
    }
}
