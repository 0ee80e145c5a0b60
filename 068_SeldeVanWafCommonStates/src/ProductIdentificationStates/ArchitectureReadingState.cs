/*
 * Serializable, immutable status snapshot for architecture reading that records the given
 * ReadingStatus and the local time the object was built.
 */
using System;
using SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates;

namespace SeldeVan.Waf.Common.States.ProductIdentificationStates
{
  [Serializable]
  public class ArchitectureReadingState : IArchitectureReadingState
  {
    private DateTime createDate;

    public DateTime CreateDate
    {
      get
      {
        return createDate;
      }
    }

    public ReadingStatus Status { get; private set; }



    public ArchitectureReadingState( ReadingStatus status )
    {
      // Complete and Completed have the same value as Finished, so a status passed under any of
      // those names is stored as Finished.
      this.Status = status;

      this.createDate = DateTime.Now;
    }
  }
}
