/*
 * Callback contract that receives a state's new and old values together.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
    public interface IStateSubscriber
    {
        void Notify<T>(T newState, T oldState) where T : IState;
    }
}
