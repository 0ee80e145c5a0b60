/*
 * Plain carrier for a message and a decryption key string.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    public class NamsResponse
    {
        public string Message { get; set; }
        public string DecryptionKey { get; set; }
    }
}
