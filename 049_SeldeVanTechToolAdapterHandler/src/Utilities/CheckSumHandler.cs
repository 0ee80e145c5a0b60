/*
 * The CRC-32 of a file as lower-case hex (the feeds' CheckSum attribute).
 */
using System;
using System.IO;

namespace SeldeVan.Baf.Utility.Utilities
{
    public class CheckSumHandler : ICheckSumHandler
    {
        private static readonly uint[] Table = CreateTable();

        public string GetChecksum(string filePath)
        {
            uint crc = 0xFFFFFFFF;
            using (var stream = File.OpenRead(filePath))
            {
                var buffer = new byte[8192];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                    {
                        crc = Table[(crc ^ buffer[i]) & 0xFF] ^ (crc >> 8);
                    }
                }
            }

            return (~crc).ToString("x8");
        }

        public bool ValidateChecksum(string filePath, string expected)
        {
            try
            {
                return string.Equals(GetChecksum(filePath), expected, StringComparison.OrdinalIgnoreCase);
            }
            catch (IOException)
            {
                return false;
            }
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                }

                table[n] = c;
            }

            return table;
        }
    }
}
