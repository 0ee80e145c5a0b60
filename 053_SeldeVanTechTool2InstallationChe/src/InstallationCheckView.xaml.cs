/*
 * Hosts the installation-check screen. Every constructor runs the administrator check. The
 * collect-logs button opens a modal date picker, and the chosen dates are passed to a
 * log-collection status window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Security.Principal;

using SeldeVan.TechTool2.InstallationCheck.ViewModel;

namespace SeldeVan.TechTool2.InstallationCheck
{
    /// <summary>
    /// Interaction logic for InstallationCheckView.xaml
    /// </summary>
    public partial class InstallationCheckView : UserControl
    {

        /// <summary>
        /// Chains with a boxed false as the tag, so Tag is not null on this path.
        /// </summary>
        public InstallationCheckView() : this(false) { }

        public InstallationCheckView(Object tag)
        {
            InitializeComponent();

            this.Tag = tag;

            // Check if current user as administration access
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            // Non-administrators see a message, and then the whole application is asked to shut
            // down.
            if (principal.IsInRole(WindowsBuiltInRole.Administrator) == false)
            {
                MessageBox.Show(String.Format("You must be logged with an administrator user to access this application"), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                Application.Current.Shutdown();
            }
        }

        /// <summary>
        /// Because this() runs first, the administrator check happens before the view model is
        /// validated or bound.
        /// </summary>
        public InstallationCheckView(IInstallationCheckViewModel viewModel) : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            this.DataContext = viewModel;
        }

        private void OnCollectInstallationLogs(object sender, RoutedEventArgs e)
        {
            var logDateSelector = new LogDateSelector();
            // Subscribed before ShowDialog because the selector raises this event while it is
            // still open.
            logDateSelector.RaiseFormCloseEvent += (s, args) => new CollectLogsStatus(args.Dates).Show();
            logDateSelector.ShowDialog();
        }
    }
}
