/*
 * A WPF view that lists contract keys so one can be chosen and opened. It gives the presenter's
 * keys localized descriptions, reverses them, and binds them to ContractsTable. The same keys list
 * is both the table's source and the lookup for the selected row. The Loaded handler enables the
 * View button only when keys exist and caps the table height. Viewing closes the host window and
 * opens the chosen contract's ContractView in a separate popup; Close just closes the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SeldeVan.Waf.LegalInformation.Views
{
    using SeldeVan.Baf.Utility.ExceptionManagement;
    using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.LegalInformation.Common;
    using SeldeVan.Waf.LegalInformation.Domains.Contracts;
    using SeldeVan.Waf.LegalInformation.Presenters;
    using SeldeVan.Waf.Utility.Ui;

    public partial class ContractListView : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Serves as ItemsSource and as the index map for ContractsTable.SelectedIndex, so both
        /// must keep the same order.
        /// </summary>
        List<ContractKey> keys = new List<ContractKey>();

        /// <summary>
        /// The argument must be an IContractListPresenter, or the cast throws. The presenter itself
        /// becomes the DataContext, because SetDataContractDescriptions returns its argument.
        /// </summary>
        public ContractListView(object dataContext)
        {
            this.InitUI();
            this.DataContext = this.SetDataContractDescriptions((IContractListPresenter)dataContext);
            // The same handler is also subscribed to ContractsTable.Loaded inside
            // SetDataContractDescriptions, so it can run more than once.
            this.Loaded += new RoutedEventHandler(this.ContractListView_Loaded);          
        }
        
        private void ContractListView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.keys.Count > 0)
            {
                ViewButton.IsEnabled = true;
                // Caps the height at a set number of rows, taking the average row height from the
                // table's measured height. Example: setting 5, ActualHeight 200 and 10 keys gives
                // 20 per row and a MaxHeight of 100.
                ContractsTable.MaxHeight = Properties.Settings.Default.NumberOfItemsTableSrollbarVisibile * (ContractsTable.ActualHeight / this.keys.Count);
                ContractsTable.Focus();
            }
            else
            {
                ViewButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Exceptions are traced and swallowed, which can leave keys partly filled while the
        /// presenter is still returned as DataContext.
        /// </summary>
        private object SetDataContractDescriptions(IContractListPresenter contractListPresenter)
        {
            Tracer.TraceVerboseEntered(contractListPresenter);

            try
            {
                foreach (ContractKey contractKey in contractListPresenter.AvailableContractKeys)
                {
                    // The description is the localized text keyed by the contract code, and falls
                    // back to the code itself.
                    contractKey.Description = TextHelper.GetStringValueByKey(contractKey.ContractCode, contractKey.ContractCode);
                    this.keys.Add(contractKey);
                }

                // Reverses in place, so A, B, C from the presenter display as C, B, A.
                this.keys.Reverse();

                ContractsTable.ItemsSource = this.keys;
                ContractsTable.Loaded += this.ContractListView_Loaded;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                Tracer.TraceVerboseLeaving(contractListPresenter);
            }

            return contractListPresenter;
        }

        private void InitUI()
        {
            Tracer.TraceVerboseEntered();

            this.InitializeComponent();
            this.InitializeStyles();

            Tracer.TraceVerboseLeaving();
        }

        private void InitializeStyles()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                this.Style = (Style)this.FindResource("waf:UserControl");
                this.PageContentPanel.Style = (Style)this.FindResource("waf:PageContentPanel");
                this.ContractsListInfoTextBlock.Style = (Style)this.FindResource("waf:HeaderTextBlock");
                this.ContractsTable.Style = (Style)this.FindResource("waf:ListViewAlternateRow");
#pragma warning disable SA1122
                this.ButtonBorder.Style = (Style)this.FindResource("waf:MessageBoxButtonBorder");
                this.CloseButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.ViewButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
#pragma warning restore SA1122
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            this.CloseParent();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Closes only a Window that directly hosts this control; no DialogResult is set.
        /// </summary>
        private void CloseParent()
        {
            Tracer.TraceVerboseEntered();

            if (this.Parent is Window)
            {
                Window window = (Window)this.Parent;
                window.Close();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// With no row selected it returns at once, before the cursor has been changed.
        /// </summary>
        private void ViewButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            try
            { 
                if (this.ContractsTable.SelectedIndex < 0)
                {
                    Tracer.TraceVerboseLeaving();
                    return;
                }

                this.Cursor = Cursors.Wait;
                // Indexing keys with SelectedIndex relies on the table showing keys in list order.
                Contract contract = ((IContractListPresenter)this.DataContext).GetContract(this.keys[this.ContractsTable.SelectedIndex]);

                if (contract != null)
                {
                    // The list window is closed before the popup opens; the popup is shown without
                    // blocking.
                    this.CloseParent();
                    this.ShowContract(contract);
                }
                else
                {
                    // A null contract becomes an exception, so the shared error handler below
                    // reports it.
                    throw new ArgumentNullException("Not possible to view null contract.");
                }
            }
            catch (Exception ex)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(ex);
            }

            // The catch does not rethrow, so tracing and the cursor reset still run after an
            // error.
            Tracer.TraceVerboseLeaving();
            this.Cursor = null;
        }

        private void ShowContract(Contract contract)
        {
            // Built without a user manager or user contract, and the view is created with true,
            // unlike Main.Start.
            ContractPresenter contractPresenter = new ContractPresenter(contract, null, null);
            ContractView contractView = new ContractView(contractPresenter, true);
     
            if (contractView != null)
            {
                // The title is the "ContractViewTitle" format text with the localized contract
                // name, or its code, inserted.
                WafPopupWindow window = new WafPopupWindow(contractView, string.Format(TextHelper.GetStringValueByKey("ContractViewTitle"), TextHelper.GetStringValueByKey(contract.ContractBusinessArea.ContractCode, contract.ContractBusinessArea.ContractCode)), false);
                window.Show();
            }
        }
    }
}
