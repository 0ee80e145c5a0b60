/*
 * Extends IState with a read-only integer progress value for parameter reading.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates
{
  public interface IParametersReadingProgressState : IState
  {
    int Progress { get; }
  }
}
