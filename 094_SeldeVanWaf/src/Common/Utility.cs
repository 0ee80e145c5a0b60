/*
 * Host-program facts and file helpers shared by the plug-ins: the host application's id and version, keeping the
 * machine awake during a session, temporary folders and (password protected) zip archives (created, extracted, or one
 * entry read); a value's text with a default for none. Archive failures are raised as ArchiveException with the
 * direction that failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.InteropServices;
using ICSharpCode.SharpZipLib.Zip;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Utility.Shared.Helpers;

namespace SeldeVan.Waf.Common
{
    public static class Utility
    {
        private const uint EsContinuous = 0x80000000;

        private const uint EsSystemRequired = 0x00000001;

        /// <summary>The application id of the host program (the id the user authorization also asks for).</summary>
        public static string HostApplication
        {
            get { return "R003"; }
        }

        /// <summary>The installed tool version from the registry; else the version of the host program.</summary>
        public static string HostApplicationVersion
        {
            get
            {
                var version = RegistryHelper.GetTechToolVersion();
                if (!string.IsNullOrEmpty(version))
                {
                    return version;
                }

                var host = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                return host.GetName().Version.ToString();
            }
        }

        /// <summary>Asks Windows to keep the system awake while the host runs.</summary>
        public static void PreventSleep()
        {
            try
            {
                SetThreadExecutionState(EsContinuous | EsSystemRequired);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not prevent the system from sleeping.");
            }
        }

        public static string CreateTempFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void CreateArchive(string archiveFile, IEnumerable<string> files)
        {
            CreateArchive(archiveFile, files, null, null);
        }

        /// <summary>
        /// Zips the files and folders (with their contents) into archiveFile. Entries are named relative to
        /// baseFolder, or by their own name when baseFolder is null.
        /// </summary>
        public static void CreateArchive(string archiveFile, IEnumerable<string> files, string password, string baseFolder)
        {
            try
            {
                using (var zip = new ZipOutputStream(File.Create(archiveFile)))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        zip.Password = password;
                    }

                    foreach (var path in files)
                    {
                        var parent = baseFolder ?? Path.GetDirectoryName(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar));
                        if (Directory.Exists(path))
                        {
                            foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                            {
                                AddEntry(zip, file, parent, password);
                            }
                        }
                        else
                        {
                            AddEntry(zip, path, parent, password);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ArchiveException(ex, CompressionMode.Compress);
            }
        }

        public static string[] ExtractArchive(string archiveFile, string destinationFolder)
        {
            return ExtractArchive(archiveFile, destinationFolder, null, true);
        }

        public static string[] ExtractArchive(string archiveFile, string destinationFolder, bool overwrite)
        {
            return ExtractArchive(archiveFile, destinationFolder, null, overwrite);
        }

        public static string[] ExtractArchive(string archiveFile, string destinationFolder, string password)
        {
            return ExtractArchive(archiveFile, destinationFolder, password, true);
        }

        /// <summary>
        /// Extracts the archive into destinationFolder and returns the paths of the extracted files. Existing files are
        /// kept unless overwrite is set.
        /// </summary>
        public static string[] ExtractArchive(string archiveFile, string destinationFolder, string password, bool overwrite)
        {
            var extracted = new List<string>();
            try
            {
                var root = Path.GetFullPath(destinationFolder);
                Directory.CreateDirectory(root);
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(archiveFile))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        zip.Password = password;
                    }

                    foreach (ZipEntry entry in zip)
                    {
                        if (!entry.IsFile)
                        {
                            continue;
                        }

                        var target = Path.GetFullPath(Path.Combine(root, entry.Name.Replace('/', Path.DirectorySeparatorChar)));
                        if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new ArchiveException(string.Format("The entry {0} lies outside the destination folder.", entry.Name), CompressionMode.Decompress);
                        }

                        if (File.Exists(target) && !overwrite)
                        {
                            continue;
                        }

                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        using (var input = zip.GetInputStream(entry))
                        using (var output = File.Create(target))
                        {
                            input.CopyTo(output);
                        }

                        extracted.Add(target);
                    }
                }
            }
            catch (ArchiveException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ArchiveException(ex, CompressionMode.Decompress);
            }

            return extracted.ToArray();
        }

        /// <summary>The names of all entries of the archive (files and folders, '/' separated).</summary>
        public static string[] GetArchiveEntryNames(string archiveFile)
        {
            try
            {
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(archiveFile))
                {
                    var names = new List<string>();
                    foreach (ZipEntry entry in zip)
                    {
                        names.Add(entry.Name);
                    }

                    return names.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new ArchiveException(ex, CompressionMode.Decompress);
            }
        }

        /// <summary>
        /// Opens one entry of the archive for reading (its content is read into memory, so the archive is closed when
        /// this returns). An empty password means none.
        /// </summary>
        public static Stream OpenArchiveEntryInputStream(string archiveFile, string entryName, string password)
        {
            try
            {
                using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(archiveFile))
                {
                    if (!string.IsNullOrEmpty(password))
                    {
                        zip.Password = password;
                    }

                    var entry = zip.GetEntry(entryName);
                    if (entry == null || !entry.IsFile)
                    {
                        throw new ArchiveException(string.Format("The archive has no entry {0}.", entryName), CompressionMode.Decompress);
                    }

                    var content = new MemoryStream();
                    using (var input = zip.GetInputStream(entry))
                    {
                        input.CopyTo(content);
                    }

                    content.Position = 0;
                    return content;
                }
            }
            catch (ArchiveException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new ArchiveException(ex, CompressionMode.Decompress);
            }
        }

        /// <summary>The value's text, or defaultValue when there is no value.</summary>
        public static string ToStringOrDefault(this object value, string defaultValue = "")
        {
            return value == null ? defaultValue : value.ToString();
        }

        private static void AddEntry(ZipOutputStream zip, string file, string parent, string password)
        {
            var fullName = Path.GetFullPath(file);
            var name = fullName.StartsWith(parent, StringComparison.OrdinalIgnoreCase)
                           ? fullName.Substring(parent.Length).TrimStart(Path.DirectorySeparatorChar)
                           : Path.GetFileName(fullName);
            var entry = new ZipEntry(ZipEntry.CleanName(name)) { DateTime = File.GetLastWriteTime(fullName) };
            if (!string.IsNullOrEmpty(password))
            {
                entry.AESKeySize = 256;
            }

            zip.PutNextEntry(entry);
            using (var input = File.OpenRead(fullName))
            {
                input.CopyTo(zip);
            }

            zip.CloseEntry();
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint SetThreadExecutionState(uint flags);
    }
}
