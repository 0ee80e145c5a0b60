namespace SeldeVan.Baf.Settings.Ui
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// The settings container: the settings modules of one group, applied or cancelled together.
    /// </summary>
    internal interface ISettingsContainerModel : INotifyPropertyChanged
    {
        bool AnonymousUser { get; set; }

        string ContainerName { get; set; }

        bool RequiresRestart { get; }

        ICollection<ISettingsModuleWrapper> SettingPluginsCollection { get; }

        void ApplyChanges();

        void Cancel();
    }
}
