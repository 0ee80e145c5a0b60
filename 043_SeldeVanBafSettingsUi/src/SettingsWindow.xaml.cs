namespace SeldeVan.Baf.Settings.Ui
{
    using System.Linq;
    using System.Windows;

    /// <summary>
    /// The settings window: one tab per settings module of the container (group), applied on OK and cancelled on Cancel.
    /// </summary>
    public partial class SettingsWindow : Window
    {
        private readonly ISettingsContainerModel model;

        /// <param name="anonymousUser">Only modules flagged for a user who is not logged in are shown.</param>
        /// <param name="containerName">The group of modules; null or empty: every group.</param>
        /// <param name="activeModuleId">Id of the module shown first (optional).</param>
        public SettingsWindow(bool anonymousUser, string containerName, string activeModuleId = null)
        {
            InitializeComponent();

            model = new SettingsContainerModel(anonymousUser, containerName);
            Modules.ItemsSource = model.SettingPluginsCollection;
            Modules.SelectedItem = model.SettingPluginsCollection.FirstOrDefault(m => m.Id == activeModuleId) ?? model.SettingPluginsCollection.FirstOrDefault();
        }

        /// <summary>
        /// Whether an applied change takes effect only after a restart of the application.
        /// </summary>
        public bool RequiresRestart
        {
            get { return model.RequiresRestart; }
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            model.ApplyChanges();
            DialogResult = true;
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            model.Cancel();
            DialogResult = false;
        }
    }
}
