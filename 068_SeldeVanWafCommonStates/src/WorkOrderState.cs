/*
 * Serializable work order state that stamps its local creation time when built and keeps a work
 * order number that can be replaced later.
 */
using System;
using SeldeVan.Waf.Common.States.Interface;

namespace SeldeVan.Waf.Common.States
{
  [Serializable]
  public class WorkOrderState : IWorkOrderState
  {
    /// <summary>
    /// Assigned only in the constructor and exposed without a setter, so the timestamp stays fixed.
    /// </summary>
    private DateTime createDate;

    public string WorkOrderNumber { get; set; }

    public DateTime CreateDate
    {
      get
      {
        return createDate;
      }
    }

    /// <summary>
    /// A null workOrderNumber is stored as it is.
    /// </summary>
    public WorkOrderState( string workOrderNumber )
    {
      createDate = DateTime.Now;
      WorkOrderNumber = workOrderNumber;
    }
  }
}
