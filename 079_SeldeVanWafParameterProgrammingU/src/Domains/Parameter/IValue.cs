/*
 * The root value contract: an untyped value, presence and change flags, a change event, and
 * copying from another value. The file also holds the enums for measurement systems, the
 * electrical architectures of parameters, nodes and products, permissions, relation types and
 * parameter types.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IValue
    {
        object Value { get; }
        bool HasValue { get; }
        bool IsChanged { get; }
        event System.EventHandler ValueChanged;
        void CopyValueFrom(IValue source);
    }

    internal enum MeasurementSystem
    {
        Unknown,
        Metric,
        US
    }

    /// <summary>
    /// Parameters and products can be Mixed, but nodes cannot.
    /// </summary>
    internal enum ParameterElectricalArchitecture
    {
        Unknown,
        Tea2,
        Tea2Plus,
        Mixed
    }

    internal enum NodeElectricalArchitecture
    {
        Unknown,
        Tea2,
        Tea2Plus
    }

    internal enum ProductElectricalArchitecture
    {
        Unknown,
        Tea2,
        Tea2Plus,
        Mixed
    }

    internal enum ParameterPermission
    {
        Unknown,
        Hide,
        Read,
        ReadWrite
    }

    internal enum ParameterRelationType
    {
        Unknown,
        GreaterThan,
        LessThan
    }

    internal enum ParameterType
    {
        Unknown,
        Customer,
        Product,
        Configuration,
        Log
    }
}
