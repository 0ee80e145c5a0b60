/*
 * Serializable progress snapshot for architecture reading: the constructor fixes the progress
 * value and the local creation time, and neither can change afterwards.
 */
using System;
using SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates;

namespace SeldeVan.Waf.Common.States.ProductIdentificationStates
{
  [Serializable]
  public class ArchitectureReadingProgressState : IArchitectureReadingProgressState
  {
    public DateTime CreateDate { get; private set; }

    public int Progress { get; private set; }



    public ArchitectureReadingProgressState( int progress )
    {
      this.CreateDate = DateTime.Now;
      // Stored as passed; no range is checked, so any int is accepted.
      this.Progress = progress;
    }
  }
}
