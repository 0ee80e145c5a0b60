namespace SeldeVan.Baf.Settings.Ui
{
    using System;

    using SeldeVan.Baf.Utility.Interfaces.Settings;

    public class SettingsModuleWrapper : ISettingsModuleWrapper
    {
        public SettingsModuleWrapper(ISettingsModule module, string id, string helpShortcut, bool anonymousUser)
        {
            Module = module;
            Id = id;
            HelpShortcut = helpShortcut;
            AnonymousUser = anonymousUser;
        }

        public ISettingsModule Module { get; private set; }

        public string Id { get; private set; }

        public string HelpShortcut { get; private set; }

        public bool AnonymousUser { get; private set; }

        public event EventHandler Changes
        {
            add { Module.Changes += value; }
            remove { Module.Changes -= value; }
        }

        public bool CanSendChangeEvent
        {
            get { return Module.CanSendChangeEvent; }
        }

        public string Caption
        {
            get { return Module.Caption; }
        }

        public bool ChangesRequireRestart
        {
            get { return Module.ChangesRequireRestart; }
        }

        public bool ApplyChanges()
        {
            return Module.ApplyChanges();
        }

        public void Cancel()
        {
            Module.Cancel();
        }
    }
}
