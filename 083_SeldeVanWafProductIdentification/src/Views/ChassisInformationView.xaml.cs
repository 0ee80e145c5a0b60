/*
 * Code-behind that shows chassis information. It keeps its view model, binds it, and after the
 * XAML loads shows an Info inline message built from the view model's InlineMessage and Header.
 */
#region

using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;
using SeldeVan.Waf.Ui.Common;

#endregion

namespace SeldeVan.Waf.ProductIdentification.Ui.Views {
    /// <summary>
    ///     Interaction logic for ChassisInformationView.xaml
    /// </summary>
    public partial class ChassisInformationView {
        #region Fields

        /// <summary>
        /// Kept so InitializeInlineMessage can read the message text after construction.
        /// </summary>
        private readonly ChassisInformationViewModel chassisInformationViewModel;

        #endregion

        #region Constructors

        public ChassisInformationView(ChassisInformationViewModel chassisInformationViewModel) {
            this.chassisInformationViewModel = chassisInformationViewModel;

            DataContext = chassisInformationViewModel;
            InitializeComponent();
            // This must follow InitializeComponent, which creates the InlineMessage control.
            InitializeInlineMessage();
        }

        #endregion

        #region Methods

        private void InitializeInlineMessage() {
            // Both values are read once here, and this code does not push later view model changes
            // to the control.
            InlineMessage.ShowMessage(InlineMessageType.Info, chassisInformationViewModel.InlineMessage,
                chassisInformationViewModel.Header);
        }

        #endregion
    }
}
