/*
 * Main window that checks whether the process holds the Administrator role. If it does not, it
 * relaunches its own executable through the shell's runas verb with the same arguments, then
 * closes. Command-line arguments also set an admin flag. The two load handlers pass that flag to
 * the view model, which builds each plugin view only the first time it loads.
 */
using InstallationSupportTool.ViewModel;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows;

namespace InstallationSupportTool
{
    public partial class InstallationSupportToolMainView : Window
    {
        private readonly bool _isAdmin;

        private static bool IsRunAsAdministrator()
        {
            WindowsIdentity wi = WindowsIdentity.GetCurrent();
            WindowsPrincipal wp = new WindowsPrincipal(wi);
            return wp.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public InstallationSupportToolMainView()
        {
            InitializeComponent();

            string[] arguments = Environment.GetCommandLineArgs();
            // The flag is true when any argument, including the program path at index 0, contains
            // "full" or "admin" as a substring.
            _isAdmin = arguments.Any(arg => arg.Contains("full") || arg.Contains("admin"));

            if (!IsRunAsAdministrator())
            {
                var startInfo = new ProcessStartInfo(Assembly.GetExecutingAssembly().CodeBase);
                startInfo.UseShellExecute = true;
                // Index 0 is the program itself, so it is skipped; each remaining argument is
                // quoted so one with spaces, like a b, is passed on as "a b".
                startInfo.Arguments = string.Join(" ", arguments.Skip(1).Select(arg => "\"" + arg + "\""));
                startInfo.Verb = "runas";
                try
                {
                    Process.Start(startInfo);
                }
                catch (Exception)
                {
                    MessageBox.Show("Sorry, this application must be run as Administrator.");
                }
                // The window closes whether or not the elevated launch started; if the prompt is
                // declined, Process.Start throws and the message appears first.
                Close();
            }
        }

        private void OnLoadInstallationCheckTool(object sender, RoutedEventArgs e)
        {
            InstallationSupportToolMainViewModel viewModel = (InstallationSupportToolMainViewModel)DataContext;
            // The null check keeps repeated Loaded events from building a second view.
            if (viewModel.InstallationCheck == null) viewModel.LoadInstallationCheck(_isAdmin);
        }

        private void OnLoadTTRemoval(object sender, RoutedEventArgs e)
        {
            InstallationSupportToolMainViewModel viewModel = (InstallationSupportToolMainViewModel)DataContext;
            if (viewModel.TTRemoval == null) viewModel.LoadTTRemoval(_isAdmin);
        }
    }
}
