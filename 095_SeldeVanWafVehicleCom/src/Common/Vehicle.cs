/*
 * Mutable vehicle model that collects nodes and faults into its own lists. Load and Fill append
 * without clearing or removing duplicates, so repeated calls accumulate entries until Clear
 * empties both lists.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Common
{
  public class Vehicle : IVehicle
  {
#region Public properties

    public Guid Id { get; set; }
    public string Name { get; set; }
    public IList<INode> Nodes { get; private set; }
    public IList<IFault> Faults { get; private set; }

    public int FaultCount
    {
      get { return Faults.Count; }
    }

#endregion


#region Constructors

    /// <summary>
    /// Starts with empty lists and an empty Name; Id is left as the empty Guid.
    /// </summary>
    public Vehicle()
    {
      Faults = new List<IFault>();
      Nodes = new List<INode>();
      Name = "";
    }

    /// <summary>
    /// Copy constructor: it builds new lists but adds the same node and fault references, so the
    /// lists are independent while the items are shared.
    /// </summary>
    public Vehicle(IVehicle vehicle)
    {
      Faults = new List<IFault>();
      Nodes = new List<INode>();
      Tracer.TraceVerboseEntered();
      foreach (INode n in vehicle.Nodes)
      {
        Nodes.Add(n);
      }
      foreach (IFault f in vehicle.Faults)
      {
        Faults.Add(f);
      }
      Name = vehicle.Name;
      // Id is copied only from another Vehicle; for any other IVehicle it stays the empty Guid.
      Id = vehicle is Vehicle other ? other.Id : Id;
      Tracer.TraceVerboseLeaving();
    }

#endregion

#region Public methods

    public void Load(List<INode> nodes)
    {
      Tracer.TraceVerboseEntered();
      foreach (INode n in nodes)
      {
        Nodes.Add(n);
      }
      Tracer.TraceVerboseLeaving();
    }

    public void Load(INodeResults nodeResult)
    {
      Tracer.TraceVerboseEntered();
      foreach (INode n in nodeResult)
      {
        Nodes.Add(n);
      }
      Tracer.TraceVerboseLeaving();
    }

    public void Fill(List<IFault> faults)
    {
      Tracer.TraceVerboseEntered();
      foreach (IFault f in faults)
      {
        Faults.Add(f);
      }
      Tracer.TraceVerboseLeaving();
    }

    public void Clear()
    {
      Tracer.TraceVerboseEntered();
      Nodes.Clear();
      Faults.Clear();
      Tracer.TraceVerboseLeaving();
    }

    /// <summary>
    /// Goes through the copy constructor, so the clone shares its node and fault objects with this
    /// instance.
    /// </summary>
    public object Clone()
    {
      return new Vehicle(this);
    }

#endregion
  }
}
