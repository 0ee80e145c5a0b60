namespace SeldeVan.Baf.Settings.Ui
{
    using SeldeVan.Baf.Utility.Interfaces.Settings;

    /// <summary>
    /// A loaded settings module together with its configured id, help shortcut and anonymous flag; it acts as the
    /// module itself.
    /// </summary>
    public interface ISettingsModuleWrapper : ISettingsModule
    {
        ISettingsModule Module { get; }

        string Id { get; }

        string HelpShortcut { get; }

        bool AnonymousUser { get; }
    }
}
