/*
 * Code-behind for a campaign table that handles the Copy and Select All routed commands for the
 * table named AvailableCampaignsTable. The view model becomes the DataContext before the XAML
 * loads. Copy builds a header line from the localized campaign id and description labels, adds one
 * line per selected Campaign using its ToString, and puts the text on the clipboard.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

#endregion

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>
    ///     Interaction logic for AvailableCampaignsView.xaml
    /// </summary>
    public partial class AvailableCampaignsView
    {       
        public AvailableCampaignsView(IAvailableCampaignsViewModel campaignsViewModel)
        {
            DataContext = campaignsViewModel;
            InitializeComponent();
            // Registered on the view itself, so these handlers answer Copy and Select All routed
            // up from the table.
            var copyCommandBinding = new CommandBinding(ApplicationCommands.Copy, CopyCmdExecuted, CopyCmdCanExecute);
            CommandBindings.Add(copyCommandBinding);
            var selectAllCommandBinding = new CommandBinding(ApplicationCommands.SelectAll, SelectAllCmdExecuted,
                SelectAllCmdCanExecute);
            CommandBindings.Add(selectAllCommandBinding);
        }

        private void CopyCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Copy is disabled while no row is selected.
            e.CanExecute = AvailableCampaignsTable.SelectedItems.Count > 0;
        }

        private void CopyCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            // With two rows selected the text has three lines: the header and one line per row,
            // each ending in a newline.
            var txtToCopy = $"{UiTexts.hdrCampaignID}, {UiTexts.hdrDescription}{Environment.NewLine}";

            // Each selected item is cast to Campaign, so any other item type throws
            // InvalidCastException.
            foreach (Campaign c in AvailableCampaignsTable.SelectedItems)
            {
                txtToCopy += c.ToString();
                txtToCopy += Environment.NewLine;
            }

            Clipboard.SetText(txtToCopy);
        }

        private void SelectAllCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Select All stays enabled even when the table is empty.
            e.CanExecute = true;
        }

        private void SelectAllCmdExecuted(object target, ExecutedRoutedEventArgs e)
        {
            AvailableCampaignsTable.SelectAll();
        }
    }

}
