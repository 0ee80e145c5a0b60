/*
 * Finds contract documents on disk for business area codes. Each code maps to a folder under the
 * common application data directory, and files in that folder are named by audience and language.
 * GetExistingContractKeys only checks that some matching file exists, while GetContract also opens
 * the first usable file through the PopulateContract extension. Both methods trace and swallow
 * exceptions, returning null or a partial list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LegalInformation.Domains.Contracts.Extensions;
using SeldeVan.Waf.LegalInformation.Properties;
using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.LegalInformation.Domains.Contracts
{
    public class ContractManager : IContractManager
    {
        public Contract GetContract(ContractKey contractKey, bool developer, string language1, string language2 )
        {
            Tracer.TraceVerboseEntered(contractKey, developer, language1, language2);

            Contract contract = null;

            try
            {
                string path = GetDir(contractKey.ContractCode);

                if (!String.IsNullOrEmpty(path))
                {
                    List<string> files = GetContractFiles(path, developer, language1, language2);
                    if (files.Count > 0)
                    {
                        // PopulateContract is an extension method, so it runs even on this null
                        // receiver. It ignores the value passed in and returns either a new
                        // Contract or null.
                        contract = contract.PopulateContract(path, files);
                        if (contract != null)
                        {
                            // Attaches the caller's key so that the business area code and viewed
                            // flag travel with the document.
                            contract.ContractBusinessArea = contractKey;
                        }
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

        public List<ContractKey> GetExistingContractKeys(List<ContractKey> contractKeys, bool developer, string language1, string language2)
        {
            Tracer.TraceVerboseEntered(contractKeys, developer, language1, language2);
            List<ContractKey> retorKeys = new List<ContractKey>();

            try
            {
                // An exception on one key ends the loop, and the keys gathered so far are
                // returned.
                foreach (ContractKey item in contractKeys)
                {
                    string path = GetDir(item.ContractCode);

                    if (!String.IsNullOrEmpty(path))
                    {
                        List<string> files = GetContractFiles(path, developer, language1, language2);
                        if (files.Count > 0)
                        {
                            retorKeys.Add(item);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving(retorKeys);
            return retorKeys;
        }
        
        /// <summary>
        /// Tries language1, then language2, then the configured default language. If all three find
        /// nothing for a developer, it repeats the whole chain for normal files. For example, a
        /// developer with "de" and "en" where only a normal "en" file exists gets that file on the
        /// second pass. For a non-developer, an empty list comes back after the default language.
        /// </summary>
        private List<string> GetContractFiles(string path, bool developer, string language1, string language2 )
        {
            List<string> files = GetFiles(path, developer, language1);

            if (files.Count == 0)
            {
                files = GetFiles(path, developer, language2);
                if (files.Count == 0)
                {
                    files = GetFiles(path, developer, Settings.Default.DefaultLanguage);
                    if (files.Count == 0)
                    {
                        if (developer == true)
                        {
                            files = GetContractFiles(path, false, language1, language2);
                        }
                    }
                }
            }

            return files;
        }

        /// <summary>
        /// Builds the path CommonApplicationData\Tech Tool\ followed by three configured folders
        /// and then the code. Returns null when the folder does not exist, which callers treat as
        /// "no contract".
        /// </summary>
        private string GetDir(string businessArea)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path = Path.Combine(path, "Tech Tool");
            path = Path.Combine(path, Settings.Default.InformationFolder);
            path = Path.Combine(path, Settings.Default.LegalInformationFolder);
            path = Path.Combine(path, Settings.Default.ContractFolder);
            path = Path.Combine(path, businessArea);

            if (Directory.Exists(path))
            {
                return path;
            }

            return null;
        }

        private List<string> GetFiles(string path, bool developer, string language)
        {
            string typ = string.Empty;
            List<string> files = new List<string>();

            try
            {
                if (developer == true)
                {
                    typ = Settings.Default.Developer;
                }
                else
                {
                    typ = Settings.Default.Normal;
                }

                // With a typ value T and language "sv", the search pattern becomes T_sv.*, so any
                // extension matches; the format is judged later.
                typ = typ + "_" + language;

                // Directory.GetFiles returns full paths. A search error is traced and results in
                // an empty list.
                files = Directory.GetFiles(path, typ + ".*", System.IO.SearchOption.TopDirectoryOnly).ToList();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            return files;
        }
    }
}
