/*
 * Extends IState with a read-only integer progress value for control unit reading.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates
{
  public interface IControlUnitsReadingProgressState : IState
  {
    int Progress { get; }
  }
}
