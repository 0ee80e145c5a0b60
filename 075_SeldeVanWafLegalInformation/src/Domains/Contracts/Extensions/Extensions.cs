/*
 * Turns a list of candidate contract files into a Contract by opening the first file whose
 * extension maps to a WPF data format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.LegalInformation.Properties;

namespace SeldeVan.Waf.LegalInformation.Domains.Contracts.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// Discards the incoming contract and tries the files in list order. Files with an unknown
        /// extension are skipped, and a file that fails to open is traced before the next one is
        /// tried. The first success ends the loop, so at most one stream stays open, owned by the
        /// returned Contract. A null result means no file was usable.
        /// </summary>
        public static Contract PopulateContract(this Contract contract, string path, List<String> files)
        {
            Tracer.TraceVerboseEntered(contract, path, files);

            try
            {
                contract = null;

                foreach (String item in files)
                {
                    try
                    {
                        string format = EvaluateFormat(item);

                        if (format != null)
                        {
                            // The list holds full paths, and Path.Combine returns a rooted second
                            // argument unchanged, so this yields the file itself.
                            string fileName = Path.Combine(path, item);
                            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                            
                            try
                            {
                                contract = new Contract(fileStream, format);
                            }
                            catch
                            {
                                // Closes the stream only when wrapping it fails, then rethrows to
                                // the per-file handler.
                                fileStream.Dispose();
                                throw;
                            }
                            break;
                        }
                    }

                    catch(Exception ex)
                    {
                        Tracer.TraceException(ex);
                    }
                }

            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving(contract);
            return contract;
        }

        /// <summary>
        /// Matches the extension case-insensitively; for example, "Terms.RtF" gives
        /// DataFormats.Rtf. A null result means the format is unsupported.
        /// </summary>
        private static string EvaluateFormat(string fileName)
        {
            if (fileName.ToUpper().EndsWith(".RTF"))
            {
                return DataFormats.Rtf;
            }

            if (fileName.ToUpper().EndsWith(".TXT"))
            {
                return DataFormats.Text;
            }

            if (fileName.ToUpper().EndsWith(".XAML"))
            {
                return DataFormats.Xaml;
            }
            return null;

        }
    }
}
