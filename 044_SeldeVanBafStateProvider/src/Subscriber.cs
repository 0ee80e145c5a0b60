/*
 * Read-only record tying a subscriber to the state type it filters on and an optional Dispatcher.
 * The private constructor forces creation through NewSubscriber<T>, which stores typeof(T) as the
 * filter.
 */
using System;
using System.Windows.Threading;

using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
    internal class Subscriber
    {
        public readonly IStateSubscriber Instance;
        public readonly Type Filter;
        public readonly Dispatcher Dispatcher;

        private Subscriber(IStateSubscriber instance, Type filter, Dispatcher dispatcher = null)
        {
            Instance = instance;
            Filter = filter;
            Dispatcher = dispatcher;
        }

        public static Subscriber NewSubscriber<T>(IStateSubscriber instance, Dispatcher dispatcher = null) where T : IState
        {
            return new Subscriber(instance, typeof(T), dispatcher);
        }
    }
}
