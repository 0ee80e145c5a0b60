/*
 * Exposes a key and an initialization vector as read-only byte arrays.
 */
namespace SybeNia.Common.Entities.Interfaces
{
    public interface ITripleDESCryptoKeys
    {
        byte[] Key { get; }
        byte[] IV { get; }
    }
}
