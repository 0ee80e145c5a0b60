/*
 * Serializable, immutable status snapshot for control unit reading that records the given
 * ReadingStatus and the local time the object was built.
 */
using System;
using SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates;

namespace SeldeVan.Waf.Common.States.ProductIdentificationStates
{
  [Serializable]
  public class ControlUnitsReadingState : IControlUnitsReadingState
  {
    public DateTime CreateDate { get; private set; }
    public ReadingStatus Status { get; private set; }



    public ControlUnitsReadingState( ReadingStatus status )
    {
      this.CreateDate = DateTime.Now;
      this.Status = status;
    }
  }
}
