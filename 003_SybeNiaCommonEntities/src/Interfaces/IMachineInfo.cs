/*
 * Read-only source of four identifier strings describing a machine and its client.
 */
namespace SybeNia.Common.Entities.Interfaces
{
    public interface IMachineInfo
    {
        string VolumeSerial { get; }
        string MACAddress { get; }
        string BiosSerialNumber { get; }
        string ClientId { get; }
    }
}
