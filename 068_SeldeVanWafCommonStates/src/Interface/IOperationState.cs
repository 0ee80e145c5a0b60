/*
 * Extends IState with an operation number that holders can read and replace.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Waf.Common.States.Interface
{
  public interface IOperationState : IState
  {
    string OperationNumber { get; set; }
  }
}
