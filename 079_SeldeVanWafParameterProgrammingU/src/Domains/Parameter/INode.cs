/*
 * An equatable, orderable node of a product, with its chassis, physical address, lock state,
 * names, part number and electrical architecture. Flags tell whether central and physical data are
 * available for it.
 */
using System;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface INode : IEquatable<INode>, IComparable<INode>
    {
        IChassisId Chassis { get; }
        bool IsCentralDataAvailable { get; }
        bool IsPhysicalDataAvailable { get; }
        ushort PhysicalAddress { get; }
        bool IsLocked { get; }
        string Id { get; }
        string Name { get; }
        string ShortName { get; }
        string FullName { get; set; }
        string PartNumber { get; }
        NodeElectricalArchitecture ElectricalArchitecture { get; }
    }
}
