/*
 * Encrypts and decrypts strings in up to two layers. The first is an optional Triple DES layer
 * using keys supplied by the caller. The second is a Rijndael layer that is always applied and
 * whose key and IV are derived from machine data. The Rijndael state is static and built by Init
 * from the IMachineInfo instance, so all instances share it. Encryption applies Triple DES inside
 * and Rijndael outside, each producing Base64 text, and decryption removes the layers in reverse
 * order. Text written on one machine fails to decrypt where the BIOS serial, volume serial or
 * client ID differ.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;

namespace SybeNia.Data
{
    public class SybeNiaSecurity
    {
        #region private variables
        /// <summary>
        /// salt and pass are set from machine info in Init and used only to derive the Rijndael key
        /// and IV.
        /// </summary>
        private static string salt;
        private static string pass;

        private static RijndaelManaged algRijndaelManaged;

        private static IMachineInfo machineInfoInstance;
        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, before first use, and builds the keys from the real MachineInfo.
        /// </summary>
        static SybeNiaSecurity()
        {
            machineInfoInstance = new MachineInfo();
            Init();
        }

        public SybeNiaSecurity()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SybeNiaSecurity"/> class
        /// and rebuilds the keys from the given machine info.
        /// </summary>
        /// <param name="machineInfo">The machine info.</param>
        internal SybeNiaSecurity(IMachineInfo machineInfo)
        {
            // The fields are static, so this rebuilds the keys for every SybeNiaSecurity in the
            // process, not just this instance.
            machineInfoInstance = machineInfo;
            Init();
        }

        #endregion

        #region Public methods

        public string EncryptString(string text, ITripleDESCryptoKeys keys = null)
        {                      
            // With null keys, the plain text goes straight to the Rijndael layer, so only one
            // layer is applied.
            string encryptedText = text;

            if(keys != null)
            {
                using(TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
                using(ICryptoTransform cryptoTransform = tdes.CreateEncryptor(keys.Key, keys.IV))
                {
                    encryptedText = EncryptText(text, cryptoTransform);
                }
            }

            // The Rijndael layer encrypts the Base64 output of the Triple DES layer when keys were
            // given. The result is Base64 of ciphertext of Base64.
            using(ICryptoTransform cryptoTransform = algRijndaelManaged.CreateEncryptor(algRijndaelManaged.Key, algRijndaelManaged.IV))
            {                                
                encryptedText = EncryptText(encryptedText, cryptoTransform);
            }
            return encryptedText;
        }       

        /// <summary>
        /// Decryption needs the same keys, or null, that were used for encryption. Otherwise the
        /// Triple DES step works on the wrong input and fails.
        /// </summary>
        public string DecryptString(string encryptedText, ITripleDESCryptoKeys keys = null)
        {
            string text = "";
            try
            {
                string text1;
                // The outer Rijndael layer is removed first, mirroring the encryption order.
                using (ICryptoTransform cryptoTransform = algRijndaelManaged.CreateDecryptor(algRijndaelManaged.Key, algRijndaelManaged.IV))
                {                                                    
                    text1 = DecryptText(encryptedText, cryptoTransform);
                }

                if (keys != null)
                {
                    using (TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider())
                    using (ICryptoTransform cryptoTransform = tdes.CreateDecryptor(keys.Key, keys.IV))
                    {
                        text = DecryptText(text1, cryptoTransform);
                    }
                }
                else
                {
                    text = text1;
                }
            }
            catch(CryptographicException)
            {
                // Only CryptographicException is converted here. A non-Base64 input raises
                // FormatException from Convert.FromBase64String, and that passes through
                // unchanged.
                throw new Exception("You may be a victim of software counterfeiting!");
            }

            return text;
        }

        #endregion

        #region Private methods

        private static void Init()
        {
            // The salt is the decimal text of the client ID's hash code. Invariant culture keeps
            // its formatting independent of the user's regional settings.
            salt = machineInfoInstance.ClientId.GetHashCode().ToString(System.Globalization.CultureInfo.InvariantCulture);
            pass = $"{machineInfoInstance.BiosSerialNumber}{machineInfoInstance.VolumeSerial}";

            // Rfc2898DeriveBytes uses its default iteration count here.
            Rfc2898DeriveBytes derivedPass = new Rfc2898DeriveBytes(pass, Encoding.ASCII.GetBytes(salt));

            algRijndaelManaged = new RijndaelManaged();
            // Successive GetBytes calls continue one derived stream. The key takes the first
            // KeySize/8 bytes (32 for the default 256-bit key) and the IV the next BlockSize/8
            // bytes (16 for 128-bit blocks). Swapping these two lines would change both values.
            algRijndaelManaged.Key = derivedPass.GetBytes(algRijndaelManaged.KeySize / 8);
            algRijndaelManaged.IV = derivedPass.GetBytes(algRijndaelManaged.BlockSize / 8);
        }

        private static string EncryptText(string text, ICryptoTransform cryptoTransform)
        {
            // The text is encoded as UTF-8 before encryption, and DecryptText decodes with the
            // same encoding.
            byte[] CipherText = Encoding.UTF8.GetBytes(text);
            using(MemoryStream msEncryptedText = new MemoryStream())
            {
                // Disposing the CryptoStream writes the final padded block, so ToArray must be
                // called after this inner using ends.
                using(CryptoStream csEncryptedText = new CryptoStream(msEncryptedText, cryptoTransform, CryptoStreamMode.Write))
                {
                    csEncryptedText.Write(CipherText, 0, CipherText.Length);
                }

                return Convert.ToBase64String(msEncryptedText.ToArray());
            }
        }

        private static string DecryptText(string text, ICryptoTransform cryptoTransform)
        {
            // The input must be valid Base64, as produced by EncryptText.
            byte[] plainText = Convert.FromBase64String(text);

            using(MemoryStream msDecryptedText = new MemoryStream())
            {
                using(CryptoStream csDecryptedText = new CryptoStream(msDecryptedText, cryptoTransform, CryptoStreamMode.Write))
                {
                    csDecryptedText.Write(plainText, 0, plainText.Length);
                }

                return Encoding.UTF8.GetString(msDecryptedText.ToArray());
            }
        }

        #endregion
    }
}
