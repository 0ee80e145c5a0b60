/*
 * Dialog that offers two alternative ways to identify a product: model selection and manual
 * product selection. Each is a sub-view in its own panel, sharing the same product and profile
 * view model. When one sub-view raises OperationStarted, the other is reset and OK is disabled.
 * When one raises OperationDone, the view records which sub-view finished and enables OK. OK asks
 * that sub-view to update the product and closes the hosting window with DialogResult true if the
 * update succeeded and the product is not empty.
 */
#region

using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;

#endregion

namespace SeldeVan.Waf.ProductIdentification.Ui.Views {
    /// <summary>
    ///     Interaction logic for ManualIdentificationView.xaml
    /// </summary>
    public partial class ManualIdentificationView {
        private ManualProductIdentificationView manualProductIdentificationView;
        private ModelIdentificationView modelIdentificationView;
        /// <summary>
        /// Both sub-views get this same instance, and OK checks its IsEmptyProduct after the
        /// update.
        /// </summary>
        private IEswpsProduct product;
        private readonly IAuthorizationHelper authorizationHelper;
        /// <summary>
        /// This flag and isModelAvailable are set together in SelectionProcessFinished, so at most
        /// one of them is true.
        /// </summary>
        private bool isProductAvailable;
        private bool isModelAvailable;
        private IUserManager userManager;

        public ManualIdentificationView(IEswpsProduct product, IProductProfileViewModel productProfileViewModel,
            IAuthorizationHelper authorizationHelper, IUserManager userManager) {
            this.product = product;
            this.authorizationHelper = authorizationHelper;
            this.userManager = userManager;

            InitializeComponent();
            InitializeModelSelection(productProfileViewModel);
            InitializeManualProductSelection(productProfileViewModel);
            // OK stays disabled until a sub-view raises OperationDone.
            OkButton.IsEnabled = false;
            OkButton.Click += OkButton_Click;
        }

        private void InitializeModelSelection(IProductProfileViewModel productProfileViewModel) {
            modelIdentificationView = new ModelIdentificationView(product, productProfileViewModel, authorizationHelper,
                userManager, true);
            ModelSelectionPanel.Children.Add(modelIdentificationView);
            // Both sub-views feed the same two handlers, which tell them apart by sender type.
            modelIdentificationView.OperationDone += SelectionProcessFinished;
            modelIdentificationView.OperationStarted += SelectionProcessStarted;
        }

        private void InitializeManualProductSelection(IProductProfileViewModel productProfileViewModel) {
            Tracer.TraceBusinessTask("Initiating manual identification");

            manualProductIdentificationView = new ManualProductIdentificationView(product, productProfileViewModel);
            ProductSelectionPanel.Children.Add(manualProductIdentificationView);
            manualProductIdentificationView.OperationDone += SelectionProcessFinished;
            manualProductIdentificationView.OperationStarted += SelectionProcessStarted;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e) {
            var isUpdated = false;

            Tracer.TraceVerboseEntered();
            Cursor = Cursors.Wait;
            try {
                // If the product flag is set, the manual product sub-view does the update.
                // Otherwise the model sub-view is used if its flag is set. With neither flag set,
                // isUpdated stays false.
                if (isProductAvailable) {
                    isUpdated = manualProductIdentificationView.UpdateProduct();
                }
                else if (isModelAvailable) {
                    isUpdated = modelIdentificationView.UpdateProduct();
                }

                // The dialog stays open when the update returned false or the product is still
                // empty.
                if (isUpdated && !product.IsEmptyProduct) {
                    // The window closes only when this view is the direct content of a Window;
                    // otherwise nothing happens.
                    var window = this.Parent as Window;

                    if (window != null) {
                        window.DialogResult = true;
                        window.Close();
                    }
                }
            }
            catch (Exception exception) {
                ((IErrorHandler) ErrorHandler.Instance).HandleException(exception);
            }
            // This runs after both success and a handled exception, so the wait cursor is cleared
            // either way.
            Cursor = null;
            Tracer.TraceVerboseLeaving();
        }

        private void SelectionProcessStarted(object sender, EventArgs e) {
            var selectedModelIdentification = sender as ModelIdentificationView;
            var selectedProductIdentification = sender as ManualProductIdentificationView;

            // Starting in one sub-view clears the selection in the other, so only one selection
            // can be confirmed.
            if (selectedModelIdentification != null) {
                manualProductIdentificationView.ResetSelection();
            }
            else if (selectedProductIdentification != null) {
                modelIdentificationView.ResetSelection();
            }
            // Both flags are cleared, so a selection that has started but not finished cannot be
            // confirmed.
            isModelAvailable = false;
            isProductAvailable = false;

            OkButton.IsEnabled = false;
        }

        private void SelectionProcessFinished(object sender, EventArgs e) {
            // For example, when the model sub-view finishes, isModelAvailable becomes true and
            // isProductAvailable false, so OK updates through the model sub-view.
            isModelAvailable = sender is ModelIdentificationView;
            isProductAvailable = sender is ManualProductIdentificationView;
            OkButton.IsEnabled = true;
        }
    }
}
