// Crc32 used by CheckSumHandler (the helper was not shipped): CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320)
// as a HashAlgorithm; the hash bytes are the CRC value most significant byte first, so the hex string reads as the CRC.
using System.Security.Cryptography;

namespace SeldeVan.Teltetec.ProductProfileValidater.FileHandler
{
    public sealed class Crc32 : HashAlgorithm
    {
        private static readonly uint[] Table = CreateTable();
        private uint crc;

        public Crc32()
        {
            HashSizeValue = 32;
            Initialize();
        }

        public override void Initialize()
        {
            crc = 0xFFFFFFFF;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            for (int i = ibStart; i < ibStart + cbSize; i++)
            {
                crc = (crc >> 8) ^ Table[(crc ^ array[i]) & 0xFF];
            }
        }

        protected override byte[] HashFinal()
        {
            uint value = ~crc;
            Initialize();
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static uint[] CreateTable()
        {
            var table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint entry = i;
                for (int j = 0; j < 8; j++)
                {
                    entry = (entry & 1) != 0 ? (entry >> 1) ^ 0xEDB88320 : entry >> 1;
                }
                table[i] = entry;
            }
            return table;
        }
    }
}
