// Stand-in for the native APCI database library (SeldeVan.Waf.ApciDbUpdate.Apci): the APCI database, its
// identifier, and the applying of the patch files of a patches folder. Only the members 061, 063 and 064 call.
// The database this stand-in reads and writes is a plain XML file:
//
//   <ApciDatabase Identifier="1040"/>
//
// A patch is a file "*.pat" in the patches folder (applied in name order), also XML:
//
//   <ApciPatch FromIdentifier="1040" ToIdentifier="1041"/>
//
// A patch applies to a database at FromIdentifier and moves it to ToIdentifier. A successful update consumes the
// patch files it applied (they are deleted), so the folder holds only patches still to install.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SeldeVan.Waf.ApciDbUpdate.Apci
{
    /// <summary>Result of applying the patches of a folder to a database.</summary>
    public enum UpdateResult
    {
        Success,
        NoDiskSpace,
        PatchFailed,
        UnknownError
    }

    public class InstallProgressEventArgs : EventArgs
    {
        public int CurrentPatchIndex { get; set; }
        public int ProgressPercentage { get; set; }
    }

    public interface IApciDbPatches
    {
        int CountTotalNumberOfPatches(string patchesPath);
    }

    public interface IApciDb
    {
        event EventHandler<InstallProgressEventArgs> InstallProgress;
        UpdateResult DoUpdate(string databasePath, string patchesPath);
    }

    public interface IApciDbImports : IDisposable
    {
        string GetIdentifier(string databasePath);
    }

    public interface IApciDbImportsFactory
    {
        IApciDbImports CreateApciDbImports();
    }

    public class ApciDbPatches : IApciDbPatches
    {
        internal const string PatchPattern = "*.pat";

        public int CountTotalNumberOfPatches(string patchesPath)
        {
            return Directory.Exists(patchesPath) ? Directory.GetFiles(patchesPath, PatchPattern).Length : 0;
        }
    }

    public class ApciDb : IApciDb
    {
        public event EventHandler<InstallProgressEventArgs> InstallProgress;

        public UpdateResult DoUpdate(string databasePath, string patchesPath)
        {
            var patches = Directory.Exists(patchesPath)
                ? Directory.GetFiles(patchesPath, ApciDbPatches.PatchPattern).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToArray()
                : new string[0];

            XDocument database;
            try
            {
                database = XDocument.Load(databasePath);
            }
            catch (Exception)
            {
                return UpdateResult.UnknownError;
            }

            for (int i = 0; i < patches.Length; i++)
            {
                var identifier = (string)database.Root.Attribute("Identifier");
                XElement patch;
                try
                {
                    patch = XDocument.Load(patches[i]).Root;
                }
                catch (Exception)
                {
                    return UpdateResult.PatchFailed;
                }

                if (patch == null || (string)patch.Attribute("FromIdentifier") != identifier)
                {
                    return UpdateResult.PatchFailed;
                }

                database.Root.SetAttributeValue("Identifier", (string)patch.Attribute("ToIdentifier"));
                try
                {
                    database.Save(databasePath);
                }
                catch (IOException)
                {
                    return UpdateResult.NoDiskSpace;
                }

                var handler = InstallProgress;
                if (handler != null)
                {
                    handler(this, new InstallProgressEventArgs { CurrentPatchIndex = i + 1, ProgressPercentage = (i + 1) * 100 / patches.Length });
                }
            }

            foreach (var patch in patches)
            {
                File.Delete(patch);
            }

            return UpdateResult.Success;
        }
    }

    public class ApciDbImportsFactory : IApciDbImportsFactory
    {
        public IApciDbImports CreateApciDbImports()
        {
            return new ApciDbImports();
        }
    }

    public class ApciDbImports : IApciDbImports
    {
        public string GetIdentifier(string databasePath)
        {
            if (!File.Exists(databasePath))
            {
                return null;
            }

            return (string)XDocument.Load(databasePath).Root.Attribute("Identifier");
        }

        public void Dispose()
        {
        }
    }
}
