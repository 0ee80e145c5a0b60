/*
 * Keeps the latest reported state of each concrete type and passes every report on to the
 * StateChanged event and to subscribers. Report replaces any earlier state with exactly the same
 * runtime type, then raises the event, and then publishes to subscribers. Publish only reaches
 * subscribers whose filter is that runtime type or IState itself. Subscriptions are Subscriber
 * entries keyed by subscriber instance and filter type, and subscriptionLock guards them while
 * they are added or removed. The object is handed out through the Instance property of the other
 * half of this partial class and, as a MarshalByRefObject, can be reached through remoting
 * proxies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using SeldeVan.Baf.Common.States;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.StateProvider
{
    /// <summary>
    /// Provides functionality to report state by components/services.
    /// Provides functionality to subscribe for a particular state change or any change of state inside the Baf.
    /// </summary>
    public partial class StateProvider : MarshalByRefObject, IStateProvider
    {
        /// <summary>
        /// Backing field for the Instance property. It stays null until that property is first
        /// read.
        /// </summary>
        static StateProvider instance;

        /// <summary>
        /// The states reported so far, one per state type
        /// </summary>
        private readonly IList<IState> CurrentStates = new List<IState>();

        /// <summary>
        /// The current subscriptions
        /// </summary>
        private List<Subscriber> subscribers = new List<Subscriber>();

        /// <summary>
        /// Taken by every Subscribe and Unsubscribe overload while the subscribers list is changed.
        /// </summary>
        private readonly object subscriptionLock = new object();

        /// <summary>
        /// Private, so instances come only from the Instance property.
        /// </summary>
        private StateProvider()
        {
            CreateDate = DateTime.Now;
            Tracer.TraceVerbose("StateProvider created");
        }

        /// <summary>
        /// Set once, from the local clock, when the single instance is built.
        /// </summary>
        public DateTime CreateDate { get; private set; }

        /// <summary>
        /// Raised whenever a state is reported
        /// </summary>
        public event EventHandler<StateChangedEventArgs> StateChanged;

        /// <summary>
        /// <see cref="IStateReporter.Report"/>
        /// </summary>
        public void Report(IState state)
        {
            Tracer.TraceVerboseEntered();

            IState oldState;
            lock (CurrentStates)
            {
                //Check if the state was reported earlier
                oldState = CurrentStates.SingleOrDefault(s => s.GetType() == state.GetType());
                // States are matched by exact runtime type, so a derived state type gets its own entry
                // beside its base. SingleOrDefault relies on this remove-then-add step keeping one
                // entry per type. For example, the first report of type X gives oldState null, and a
                // second X replaces the first and hands the first on as oldState.
                if (oldState != null)
                    CurrentStates.Remove(oldState);

                //Add the state to the current state list
                CurrentStates.Add(state);
            }
            Tracer.TraceVerbose("State reported {0}", state.GetType()); 

            //Raise state changed event
				RaiseStateChangedEvent(state, oldState);

            //Publish the state to subscribers
            Publish<IState>(state, oldState);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// <see cref="IStateReporterAsync.ReportAsync(IState)"/>
        /// </summary>
        public void ReportAsync(IState state)
        {
            // Returns at once while Report runs later in a task started by Task.Factory.StartNew.
            // The caller gets no completion signal, and exceptions thrown by handlers or
            // subscribers are not returned to it.
            Tracer.TraceVerboseEntered();

            //Schedule the report in a different task
            Task.Factory.StartNew(() => Report(state));

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// <see cref="IStateRetriever.Retrieve{T}"/>
        /// </summary>
        public T Retrieve<T>() where T : IState
        {
            // Uses the same exact-type match as Report. Retrieve of a base type, or of IState
            // itself, returns null unless a state of exactly that type was reported.
            lock (CurrentStates)
            {
                return (T)CurrentStates.SingleOrDefault(s => s.GetType() == typeof(T));
            }
        }

        /// <summary>
        /// <see cref="IStatePublisher.Subscribe(IStateSubscriber,Dispatcher)"/>
        /// </summary>
        public void Subscribe(IStateSubscriber subscriber, Dispatcher dispatcher = null)
        {
            Tracer.TraceVerboseEntered();

            // Removing entries with the same instance and filter keeps at most one catch-all
            // subscription per subscriber, so subscribing again only swaps the dispatcher. ToList
            // copies the matches first because removing from the list while the Where query
            // enumerates it would throw.
            lock (subscriptionLock)
            {
                //Remove if the subscriber has an earlier subscription
                subscribers.Where(s => s.Instance == subscriber && s.Filter == typeof(IState)).ToList().ForEach(s => subscribers.Remove(s));

                //Add new subscriber
                subscribers.Add(Subscriber.NewSubscriber<IState>(subscriber, dispatcher));
            }

            Tracer.TraceVerbose("New Subscription {0}", subscriber.GetType());   
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// <see cref="IStatePublisher.Subscribe{T}(IStateSubscriber,Dispatcher)"/>
        /// </summary>
        public void Subscribe<T>(IStateSubscriber subscriber, Dispatcher dispatcher = null) where T : IState
        {
            Tracer.TraceVerboseEntered();

            // Same replace rule, keyed on filter T. A subscriber can hold both a catch-all and a
            // typed subscription, and it is then notified twice for a matching state.
            lock (subscriptionLock)
            {
                //Remove if the subscriber has an earlier subscription
                subscribers.Where(s => s.Instance == subscriber && s.Filter == typeof(T)).ToList().ForEach(s => subscribers.Remove(s));

                //Add new subscriber
                subscribers.Add(Subscriber.NewSubscriber<T>(subscriber, dispatcher));
            }
						Tracer.TraceVerbose("New Subscription {0} for {1}", subscriber.GetType(), typeof(T));

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// <see cref="IStatePublisher.Unsubscribe(IStateSubscriber)"/>
        /// </summary>
        public void Unsubscribe(IStateSubscriber subscriber)
        {
            Tracer.TraceVerboseEntered();

            // Removes every subscription of this instance, whatever its filter, and does nothing
            // if there is none.
            lock (subscriptionLock)
            {
                //Remove subscriber
                subscribers.Where(s => s.Instance == subscriber).ToList().ForEach(s => subscribers.Remove(s));
            }
            Tracer.TraceVerbose("Unsubscribe {0}", subscriber.GetType());

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// <see cref="IStatePublisher.Unsubscribe{T}(IStateSubscriber)"/>
        /// </summary>
        public void Unsubscribe<T>(IStateSubscriber subscriber) where T : IState
        {
            Tracer.TraceVerboseEntered();

            // Removes only the entry with filter T, so a catch-all subscription of the same
            // instance stays.
            lock (subscriptionLock)
            {
                //Remove subscriber
                subscribers.Where(s => s.Instance == subscriber && s.Filter == typeof(T)).ToList().ForEach(s => subscribers.Remove(s));
            }
            Tracer.TraceVerbose("Unsubscribe {0} for {1}", subscriber.GetType(), typeof(T));

            Tracer.TraceVerboseLeaving();
        }
    }
}
