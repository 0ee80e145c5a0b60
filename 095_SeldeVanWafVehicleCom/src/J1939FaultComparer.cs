/*
 * Treats two J1939 faults as equal when both their fault id and DTC status match.
 */
using System.Collections.Generic;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Faults;

class J1939FaultComparer : IEqualityComparer<J1939Fault>
{
    public bool Equals(J1939Fault x, J1939Fault y)
    {
        return x.FaultId.Equals(y.FaultId) && x.DtcStatus == y.DtcStatus;
    }

    public int GetHashCode(J1939Fault obj)
    {
        // Equal faults always share a fault id, so their hashes agree even though status is
        // ignored.
        return obj.FaultId.GetHashCode();
    }
}
