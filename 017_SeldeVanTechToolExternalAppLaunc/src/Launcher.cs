namespace SeldeVan.TechTool.ExternalAppLauncher
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// class that starts a web page
    /// </summary>
    [ExcludeFromCodeCoverage] // Some of the classes cannot be tested since they are launching a separate exe file.
    public class Launcher
    {
        // Constants.
        private const string SpecifiedCentralSystemsMonitorUrl = @"https://www1.dotcom-monitor.com/reporting/Card/detail.aspx?uid=YOUR_REPORT_UID"; // Specified URLs
        private const string SpecifiedRemoteUrl = @"http://www.remotescreen.example"; // Specified URLs

        /// <summary>
        /// Starts the remote tool.
        /// </summary>
        public void StartRemoteSessionTool()
        {
            Process.Start(SpecifiedRemoteUrl);
        }

        /// <summary>
        /// Starts the central systems monitoring.
        /// </summary>
        public void StartCentralSystemsMonitor()
        {
            Process.Start(SpecifiedCentralSystemsMonitorUrl);
        }
    }
}
