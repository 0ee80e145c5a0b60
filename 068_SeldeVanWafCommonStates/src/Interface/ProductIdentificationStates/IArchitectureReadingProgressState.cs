/*
 * Extends IState with a read-only integer progress value for architecture reading.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates
{
  public interface IArchitectureReadingProgressState :IState
  {
    int Progress { get; }
  }
}
