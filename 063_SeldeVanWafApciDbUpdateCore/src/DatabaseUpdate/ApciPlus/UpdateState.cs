using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration;
using SeldeVan.Waf.Common.ExtensionMethods;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus
{
    /// <summary>
    /// The serializable update state.
    /// </summary>
    [Serializable]
    public class UpdateState
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the partner id.
        /// </summary>
        public string PartnerId { get; set; }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the business areas.
        /// </summary>
        public List<string> BusinessAreas { get; set; }

        /// <summary>
        /// Gets or sets the languages.
        /// </summary>
        public List<string> Languages { get; set; }

        /// <summary>
        /// Gets or sets the requests.
        /// </summary>
        public List<string> Requests { get; set; }

        /// <summary>
        /// Gets or sets the patches which have been found on CentralConfig services.
        /// </summary>
        public List<UpdatePatch> Patches { get; set; }

        /// <summary>
        /// Gets or sets the download group id.
        /// </summary>
        public string DownloadGroupId { get; set; }

        /// <summary>
        /// Gets or sets the database path.
        /// </summary>
        public string DatabasePath { get; set; }

        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        public DateTime? Created { get; set; }

        /// <summary>
        /// Processed patches at the FIDO site report point
        /// </summary>
        public int ProgressIndex { get; set; }

        /// <summary>
        /// total number of patches
        /// </summary>
        public int ProgressItems { get; set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateState"/> class.
        /// </summary>
        public UpdateState()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateState"/> class.
        /// </summary>
        /// <param name="databasePath">
        /// The database path.
        /// </param>
        public UpdateState(string databasePath)
        {
            this.DatabasePath = databasePath;
        }

        #region Public Methods

        /// <summary>
        /// save the state.
        /// </summary>
        public void Save()
        {
            Tracer.TraceVerboseEntered();
            if (this.Created == null)
            {
                this.Created = DateTime.Now;
            }
            var path = GetPath(this.DatabasePath);
            using (var writer = new StreamWriter(path, false, new UnicodeEncoding(false, false)))
            {
                byte[] chars = Encoding.Unicode.GetBytes(this.SerializeToXml());
                writer.Write(writer.Encoding.GetString(chars));
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Does the state exist?
        /// </summary>
        /// <returns>
        /// True if it does exist, else false.
        ///     </returns>
        public bool Exists()
        {
            return Exists(this.DatabasePath);
        }

        /// <summary>
        /// Load the status.
        /// </summary>
        /// <param name="databasePath">
        /// The database path.
        /// </param>
        /// <returns>
        /// The <see cref="UpdateState"/>.
        ///     </returns>
        public static UpdateState Load(string databasePath)
        {
            Tracer.TraceVerboseEntered();
            var path = GetPath(databasePath);
            using (var reader = new StreamReader(path, Encoding.Unicode))
            {
                var bytes = reader.CurrentEncoding.GetBytes(reader.ReadToEnd());
                string xml = Encoding.Unicode.GetString(bytes);
                var result = xml.DeserializeFromXml<UpdateState>();
                Tracer.TraceVerboseLeaving();
                return result;
            }
        }

        /// <summary>
        /// Does the update state exist?
        /// </summary>
        /// <param name="databasePath">
        /// The database path.
        /// </param>
        /// <returns>
        /// True if it does exist, else false.
        ///     </returns>
        public static bool Exists(string databasePath)
        {
            var path = GetPath(databasePath);

            try
            {
                if (File.Exists(path))
                {
                    Load(databasePath);
                    return true;
                }
                return false;
            }
            catch
            {
                File.Delete(path);
                return false;
            }
        }

        /// <summary>
        /// Clear the state.
        /// </summary>
        /// <param name="databasePath">
        /// The database path.
        /// </param>
        public static void Clear(string databasePath)
        {
            Tracer.TraceVerboseEntered();
            File.Delete(GetPath(databasePath));
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Purge older.
        /// </summary>
        /// <param name="databasePath">
        /// The database path.
        /// </param>
        /// <param name="olderThan">
        /// The older than.
        /// </param>
        public static void Purge(string databasePath, TimeSpan olderThan)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (Exists(databasePath))
                {
                    var state = Load(databasePath);
                    if (DateTime.Now - state.Created.Value > olderThan)
                    {
                        Clear(databasePath);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The get path.
        /// </summary>
        /// <param name="databasePath">
        /// The database path.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string GetPath(string databasePath)
        {
            return Path.ChangeExtension(databasePath, ".xml");
        }

        #endregion
    }
}
