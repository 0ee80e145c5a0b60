/*
 * A product with its electrical architecture, business area, company code, chassis, id, model,
 * RegNumber, VIN and nodes. Status flags cover chassis divergence, software and configuration
 * mismatch, missing physical nodes, locked nodes, connection, key-off and readiness to
 * communicate.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IProduct
    {
        ProductElectricalArchitecture ElectricalArchitecture { get; }
        string BusinessArea { get; }
        string CompanyCode { get; }
        IChassisId Chassis { get; }
        string Id { get; }
        bool IsChassisIdDivergent { get; }
        bool HasSoftwareMismatch { get; }
        bool HasPhysicalNodesMissing { get; }
        bool HasLockedNodes { get; }
        bool HasConfigurationMismatch { get; }
        bool IsConnected { get; }
        bool IsKeyOff { get; }
        bool IsReadyToCommunicate { get; }
        string Model { get; }
        string RegNumber { get; }
        string VIN { get; }
        IEnumerable<INode> Nodes { get; }
    }
}
