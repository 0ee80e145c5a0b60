/*
 * Builds an error package file and hands it out as Base64 text. Create first writes the current
 * product session log into a temporary folder named after the session id. It then passes that log
 * to ErrorPackageManager, stores the returned package path in FilePath, and deletes the temporary
 * folder. ConvertToBase64 reads the file at FilePath, so it relies on Create having run first.
 */
using System;
using System.IO;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.Utility.Tracing.ErrorPackage;

namespace SeldeVan.Waf.ConcernReport.Ui.Infrastructure
{
    public class ErrorPackage: IErrorPackage
    {
        private IProductSessionReader ProductSessionService { get; set; }
        private IProductSessionWriter ProductSessionWriterService { get; set; }

        internal ErrorPackage(IProductSessionReader productSession, IProductSessionWriter productSessionWriter)
        {
            this.ProductSessionService = productSession;
            this.ProductSessionWriterService = productSessionWriter;
        }

        public string FilePath { get; set; }

        public void Create(string clientId, string productId, string logPath)
        {
            // An empty string means no session log could be produced; it is still passed to the
            // package manager, and the delete step skips it.
            string productSessionLogFile = GetProductSessionLogFile();

            var errorPackageManager = new ErrorPackageManager(productId, clientId, logPath);
            this.FilePath = errorPackageManager.CreateErrorPackage(productSessionLogFile);

            DeleteProductSessionLogFile(productSessionLogFile);
        }

        public string ConvertToBase64()
        {
            try
            {
                byte[] errorPackageBinary = File.ReadAllBytes(this.FilePath);
                return Convert.ToBase64String(errorPackageBinary);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                // Any read failure, including a null or missing FilePath, is traced and yields an
                // empty string rather than an exception.
                return string.Empty;
            }
        }

        // --------------------------------------------------------------------
        // Private helper methods
        // --------------------------------------------------------------------
        private string GetProductSessionLogFile()
        {
            try
            {
                Guid sessionId = ProductSessionService.GetCurrentSessionId();
                // Guid.Empty is treated as no active session, so no log file is written and an
                // empty string is returned.
                if (sessionId != Guid.Empty)
                {
                    string path = Path.Combine(Path.GetTempPath(), sessionId.ToString());
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    path = Path.Combine(path, "ProductSessionLog.xml");

                    this.ProductSessionWriterService.WriteProductSessionLogFile(sessionId, path);

                    // The path is returned only if the writer actually produced the file;
                    // otherwise execution falls through to the empty string.
                    if (File.Exists(path))
                    {
                        return path;
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            return string.Empty;
        }

        private void DeleteProductSessionLogFile(string pslFile)
        {
            if (!string.IsNullOrEmpty(pslFile) && File.Exists(pslFile))
            {
                // The whole containing directory is deleted recursively, which here is the
                // per-session temp folder created in GetProductSessionLogFile, not just the log
                // file.
                string directory = new FileInfo(pslFile).DirectoryName;
                if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
                {
                    Directory.Delete(directory, true);
                }
            }
        }
    }
}
