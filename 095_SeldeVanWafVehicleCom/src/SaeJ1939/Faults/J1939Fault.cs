/*
 * One diagnostic trouble code reported by a J1939 node. The code, its node and the active flag are
 * fixed at construction, while caption, FMI caption and status are filled in later through
 * setters.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Faults
{
  public class J1939Fault : IFault
  {
    #region Member fields

    private J1939NodeId _nodeId;
    private J1939Dtc _dtc;
    private J1939FaultId _faultId;
    private bool _active;
    private string _fmiCaption;
    private int _identifier;
    private string _caption;
    private J1939Status _dtcStatus;

    #endregion

    public J1939Fault(J1939NodeId nodeId, J1939Dtc dtc, bool active)
    {
      Tracer.TraceVerboseEntered();

      _nodeId = nodeId;
      _dtc = dtc;
      // The fault id and Identifier are both derived from the DTC, so it must be non-null here;
      // FMI, SPN and Counter are read from it again on each access.
      _faultId = new J1939FaultId(_dtc.FMI, _dtc.SPN);
      _identifier = _dtc.SPN;
      _active = active;

      Tracer.TraceVerboseLeaving();
    }

    public object Clone()
    {
      return null;
    }

    public override bool Equals(object other)
    {
      return base.Equals(other as J1939Fault);
    }

    public J1939Dtc Dtc
    {
      get { return _dtc; }
    }

    public bool Active
    {
      get { return _active; }
    }

    public string Caption
    {
      get { return _caption; }
      set { _caption = value; }
    }

    public byte Counter
    {
      get { return _dtc.Counter; }
    }

    public J1939NodeId NodeId
    {
      get { return _nodeId; }
    }

    /// <summary>
    /// The explicit interface member and the public FaultId return the same object.
    /// </summary>
    IFaultId IFault.Id
    {
      get { return this._faultId; }
    }

    public IFaultId FaultId
    {
      get { return this._faultId; }
    }

    public byte FMI
    {
      get { return _dtc.FMI; }
    }

    public string FmiCaption
    {
      get { return _fmiCaption; }
      set { _fmiCaption = value; }
    }

    public int SPN
    {
      get { return _dtc.SPN; }
    }
    
    /// <summary>
    /// Equals the SPN as read at construction, stored rather than read from the DTC each time.
    /// </summary>
    public int Identifier
    {
      get { return _identifier; }
    }

    /// <summary>
    /// the current status of the DTC. 
    /// </summary>
    public J1939Status DtcStatus
    {
      get { return _dtcStatus; }
      set { _dtcStatus = value; }
    }
  }
}
