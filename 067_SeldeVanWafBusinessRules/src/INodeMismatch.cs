/*
 * Read-only per-node contract reporting a MismatchType for missing nodes, hardware, sub-hardware
 * and software.
 */
namespace SeldeVan.Waf.BusinessRules
{
    public interface INodeMismatch
    {
        MismatchType CentralNodeMissing { get; }

        MismatchType PhysicalNodeMissing { get; }

        MismatchType HardwareMismatch { get; }

        MismatchType SubHardwareMismatch { get; }

        MismatchType SoftwareMismatch { get; }
    }
}
