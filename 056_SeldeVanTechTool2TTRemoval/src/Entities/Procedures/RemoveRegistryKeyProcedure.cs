namespace SeldeVan.TechTool2.TTRemoval.Entities.Procedures
{
    using System.Linq;

    using Microsoft.Win32;

    /// <summary>
    /// Removes a registry key and its subkeys, in both registry views.
    /// </summary>
    public class RemoveRegistryKeyProcedure : Procedure
    {
        private readonly RegistryHive hive;

        private readonly string key;

        public RemoveRegistryKeyProcedure(string description, RegistryHive hive, string key) : base(description)
        {
            this.hive = hive;
            this.key = key;
        }

        public override bool TTRemovalCheck()
        {
            return RegistryViews.Any(view =>
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
                using (RegistryKey subKey = baseKey.OpenSubKey(key))
                {
                    return subKey != null;
                }
            });
        }

        protected override void Remove()
        {
            foreach (RegistryView view in RegistryViews)
            {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
                {
                    baseKey.DeleteSubKeyTree(key, false);
                }
            }
        }
    }
}
