/*
 * Serializable, immutable snapshot of central data reading that pairs a ReadingStatus with a
 * ChassisId and the local creation time, all fixed in the constructor.
 */
using System;
using SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates;

namespace SeldeVan.Waf.Common.States.ProductIdentificationStates
{
  [Serializable]
  public class CentralDataReadingState : ICentralDataReadingState
  {
    public DateTime CreateDate { get; private set; }
    public ReadingStatus Status { get; private set; }

    /// <summary>
    /// Not part of ICentralDataReadingState, so code that holds only the interface cannot reach it.
    /// </summary>
    public ChassisId ChassisId { get; private set; }

    public CentralDataReadingState( ReadingStatus status, ChassisId chassisId )
    {
      this.Status = status;

      this.ChassisId = chassisId;

      this.CreateDate = DateTime.Now;
    }
  }
}
