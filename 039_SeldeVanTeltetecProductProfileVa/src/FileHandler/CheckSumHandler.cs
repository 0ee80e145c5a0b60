/*
 * Builds one fingerprint string for a directory by hashing each file named in the comma-separated
 * FileList setting with Crc32. The hash bytes of each file are appended as hex, in the order of
 * the setting. ValidateChecksum compares that string with an expected one.
 */
using System;
using System.IO;
namespace SeldeVan.Teltetec.ProductProfileValidater.FileHandler
{
    public class CheckSumHandler : ICheckSumHandler
    { 
        public string GetChecksum(string directory)
        {
            Crc32 crc32 = new Crc32();
            String hash = String.Empty;
            try
            {
                // Files are read in FileList order, so reordering the setting changes the result.
                // A missing file makes File.Open throw FileNotFoundException.
                foreach (string file in SeldeVan.Teltetec.ProductProfileValidater.Properties.Settings.Default.FileList.Split(','))
                {
                    using (FileStream fs = File.Open(Path.Combine(directory, file), FileMode.Open))
                    {
                        foreach (byte b in crc32.ComputeHash(fs))
                        {
                            // Each byte becomes two lowercase hex digits, so the byte 10 becomes
                            // "0a".
                            hash += b.ToString("x2").ToLower();
                        }
                    }
                }

                return hash;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool ValidateChecksum(string filePath, string expected)
        {
            // The argument is used as the directory that holds the listed files. The match is
            // ordinal and case-sensitive.
            return ((GetChecksum(filePath) == expected));
        }
    }
}
