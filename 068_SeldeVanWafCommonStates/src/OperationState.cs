/*
 * Serializable operation state that stamps its local creation time when built and keeps an
 * operation number that can be replaced later.
 */
using System;
using SeldeVan.Waf.Common.States.Interface;

namespace SeldeVan.Waf.Common.States
{
  [Serializable]
  public class OperationState : IOperationState
  {
    /// <summary>
    /// Assigned only in the constructor and exposed without a setter, so the timestamp stays fixed.
    /// </summary>
    private DateTime createDate;

    public string OperationNumber { get; set; }

    public DateTime CreateDate
    {
      get
      {
        return createDate;
      }
    }

    /// <summary>
    /// A null operationNumber is stored as it is.
    /// </summary>
    public OperationState( string operationNumber )
    {
      createDate = DateTime.Now;
      OperationNumber = operationNumber;
    }
  }
}
