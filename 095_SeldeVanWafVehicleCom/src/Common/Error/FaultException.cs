/*
 * Exception linking a failure to the fault identifier it concerns, keeping the original error as
 * the inner exception.
 */
using System;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.Common.Error
{
  public class FaultException : Exception
  {
    /// <summary>
    /// Internal, so only this assembly can raise it.
    /// </summary>
    internal FaultException(IFaultId faultId, Exception error)
      : base(CreateMsg(faultId), error)
    {
      FaultId = faultId;
    }


    private static string CreateMsg(IFaultId id)
    {
      return String.Format("Error for fault {0}.", id);
    }

    public IFaultId FaultId { get; private set; }
  }
}
