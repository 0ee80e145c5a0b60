/*
 * Lists the products that share the identified product's registration number and lets the user
 * choose one. The header text is built from the product's RegNumber. Confirming copies the chosen
 * product's chassis series and number into the product passed in, then closes the parent window
 * with true.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.Utility.Ui;
using ChassisId = SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.ChassisId;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    [ExcludeFromCodeCoverage]
    public partial class RegNumberConflictView : UserControl
    {
        #region "  PRIVATE AND PUBLIC MEMBERS  "

        private IEswpsProduct product;
        /// <summary>
        /// The candidate products shown in the grid. Ok only works when this list is not empty.
        /// </summary>
        private List<Product> products;

        #endregion

        #region "  INITIALIZATION MEMBERS  "

        public RegNumberConflictView(IEswpsProduct product, List<Product> products)
        {
            this.product = product;
            this.products = products;

            InitializeComponent();

            this.RegNumberNotUniqueMessage.MessageText = string.Format(UiTexts.msgRegNumberConflict, product.RegNumber);

            this.AvailableChassisIdTable.ItemsSource = this.products;

            this.Loaded += RegNumberConflictWindow_Loaded;
        }

        private void RegNumberConflictWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            // The Ok handler is attached only when there are candidates, so with an empty list
            // clicking Ok does nothing.
            if (products.Count > 0)
            {
                this.AvailableChassisIdTable.Focus();
                this.AvailableChassisIdTable.SelectedIndex = 0;

                this.OkButton.Click += OkButton_Click;
            }

            this.AvailableChassisIdTable.PreviewMouseDown += AvailableChassisIdTable_PreviewMouseDown;

            Tracer.TraceInformation("UI Loaded");
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// A press that lands directly on a Border or a Rectangle is marked handled before the grid
        /// receives it.
        /// </summary>
        private void AvailableChassisIdTable_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.MouseDevice.DirectlyOver is Border || e.MouseDevice.DirectlyOver is Rectangle)
            {
                e.Handled = true;
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            if (this.AvailableChassisIdTable.SelectedItem != null)
            {
                Cursor = System.Windows.Input.Cursors.Wait;

                // A new ChassisId is built from the chosen row's series and number, so the product
                // does not share the row's ChassisId object.
                Product prod = (Product)this.AvailableChassisIdTable.SelectedItem;

                // Buffer the newly selected ChassisId
                this.product.ChassisId = new ChassisId(prod.ChassisId.ChassisSeries, prod.ChassisId.ChassisNumber);
                Tracer.TraceInformation("ChassisId " + prod.ChassisId + " selected");

                this.CloseParentWindow(true);
            }
            else
            {
                // With no row selected, the user is told so and the window stays open.
                MessageView.Show(
                    MessageView.MessageType.Information, UiTexts.msgNoProductSelected, UiTexts.strInformation);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion
    }
}
