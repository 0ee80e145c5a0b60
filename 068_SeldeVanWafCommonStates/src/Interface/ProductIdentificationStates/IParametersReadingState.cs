/*
 * Extends IState with a read-only ReadingStatus for parameter reading; implementers decide how it
 * is set.
 */
using SeldeVan.Baf.Common.States;
using SeldeVan.Waf.Common.States.ProductIdentificationStates;

namespace SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates
{
  public interface IParametersReadingState : IState
  {
    ReadingStatus Status { get; }
  }
}
