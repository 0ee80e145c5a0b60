/*
 * Registration contract for state-change subscribers, for all states or only states of type T,
 * each taking an optional Dispatcher; Unsubscribe mirrors both forms.
 */
using System.Windows.Threading;

using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
    public interface IStatePublisher
    {
        void Subscribe(IStateSubscriber subscriber, Dispatcher dispatcher = null);
        void Subscribe<T>(IStateSubscriber subscriber, Dispatcher dispatcher = null) where T : IState;
        void Unsubscribe(IStateSubscriber subscriber);
        void Unsubscribe<T>(IStateSubscriber subscriber) where T : IState;
    }
}
