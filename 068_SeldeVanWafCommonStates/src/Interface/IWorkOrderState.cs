/*
 * Extends IState with a work order number that holders can read and replace.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Waf.Common.States.Interface
{
  public interface IWorkOrderState : IState
  {
    string WorkOrderNumber { get; set; }
  }
}
