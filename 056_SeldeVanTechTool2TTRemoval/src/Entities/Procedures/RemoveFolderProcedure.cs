namespace SeldeVan.TechTool2.TTRemoval.Entities.Procedures
{
    using System;
    using System.IO;

    /// <summary>
    /// Removes a folder and all it holds; the path may name environment variables (%ProgramData%, %ProgramFiles(x86)% ...).
    /// </summary>
    public class RemoveFolderProcedure : Procedure
    {
        private readonly string path;

        public RemoveFolderProcedure(string description, string path) : base(description)
        {
            this.path = path;
        }

        private string FullPath
        {
            get { return Environment.ExpandEnvironmentVariables(path); }
        }

        public override bool TTRemovalCheck()
        {
            return Directory.Exists(FullPath);
        }

        protected override void Remove()
        {
            Directory.Delete(FullPath, true);
        }
    }
}
