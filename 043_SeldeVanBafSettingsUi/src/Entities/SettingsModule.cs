namespace SeldeVan.Baf.Settings.Ui.Entities
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A configured settings module: where it is loaded from ("file#type?viewModelType") and how it is shown.
    /// </summary>
    public class SettingsModule
    {
        public string Id { get; set; }

        public string Path { get; set; }

        public string HelpShortcut { get; set; }

        /// <summary>
        /// Whether the module is shown to a user who is not logged in.
        /// </summary>
        public bool AnonymousUser { get; set; }

        /// <summary>
        /// Two entries stand for the same module when their ids are the same.
        /// </summary>
        public class Comparer : IEqualityComparer<SettingsModule>
        {
            public bool Equals(SettingsModule x, SettingsModule y)
            {
                if (ReferenceEquals(x, y))
                {
                    return true;
                }
                if (x == null || y == null)
                {
                    return false;
                }
                return string.Equals(x.Id, y.Id, StringComparison.Ordinal);
            }

            public int GetHashCode(SettingsModule obj)
            {
                return obj.Id == null ? 0 : obj.Id.GetHashCode();
            }
        }
    }
}
