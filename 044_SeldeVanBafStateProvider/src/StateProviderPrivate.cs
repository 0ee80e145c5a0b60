/*
 * Holds the single instance, the remoting lifetime and the delivery path that Report uses.
 * RaiseStateChangedEvent and Publish both go through DispatchAction. DispatchAction first copies
 * the application's default UI culture onto the calling thread, then runs the callback directly or
 * through Dispatcher.Invoke. Because Invoke waits for the callback to finish, Report returns only
 * after every handler and subscriber has run.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Windows.Threading;
using SeldeVan.Baf.Common.States;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.StateProvider
{
    public partial class StateProvider
    {
        /// <summary>
        /// Default instance of the state provider.
        /// </summary>
        internal static StateProvider Instance
        {
            get
            {
                // Created on first read, then returned for every later read.
                if (instance == null)
                {
                    instance = new StateProvider();
                }
                return instance;
            }
        }

        /// <summary>
        /// The lifetime is infinite, so the state provider never expires
        /// </summary>
        /// <returns>Null, the life time of the state provider</returns>
        public override object InitializeLifetimeService()
        {
            Tracer.TraceVerboseEntered();

            // A null lease means the remoting runtime gives this object no lifetime lease, so
            // proxies to it do not expire.
            return null;
        }

        /// <summary>
        /// Raises <see cref="StateChanged"/> event if any subscription exists
        /// </summary>
        private void RaiseStateChangedEvent(IState newState, IState oldState)
        {
            Tracer.TraceVerboseEntered();

            // With no handlers attached the event is null and nothing is dispatched. No dispatcher
            // is passed, so the handlers run on the reporting thread.
            if (StateChanged != null)
            {
                //Call the event handlers immediately
	            DispatchAction(() => StateChanged(this,  new StateChangedEventArgs
		            {
			            NewState = newState,
			            OldState = oldState
		            }));
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Dispatch an action either to a specific dispatcher or call it immediately if dispatcher is null.
        /// This method synchronizes UI culture if needed
        /// </summary>
        /// <param name="action">The action to perform</param>
        /// <param name="dispatcher">The dispatcher to use to dispatch the action if any</param>
        private void DispatchAction(Action action, Dispatcher dispatcher = null)
        {
            Tracer.TraceVerboseEntered();

            //Set UI culture
            SetCurrentUICulture();

            //Call the action on UI thread
            if (dispatcher != null)
            {
                // Invoke is synchronous, so the reporting thread waits until the action has
                // finished on the dispatcher's thread.
                dispatcher.Invoke(DispatcherPriority.Send, action);
            }
            else
            {
                action();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called before any dispatch, so it sets the culture of the thread that calls
        /// DispatchAction, not of the dispatcher's thread.
        /// </summary>
        private void SetCurrentUICulture()
        {
            //Is culture changed?
            if (CultureInfo.DefaultThreadCurrentUICulture != null && Thread.CurrentThread.CurrentUICulture != CultureInfo.DefaultThreadCurrentUICulture)
            {
                //Syncronize UI culture with the applicaiton within the domain
                Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture;
            }
        }


        /// <summary>
        /// Publish a new state to the all subscribers of this type
        /// </summary>
        /// <typeparam name="T">State type</typeparam>
        /// <param name="newState">The new state</param>
        /// <param name="oldState">The old state</param>
        private void Publish<T>(T newState, T oldState) where T : IState
        {
            // A subscriber matches only if its filter equals the state's runtime type or is
            // IState. For example, a Subscribe for base type B does not receive a reported state
            // of derived type D.
            Tracer.TraceVerboseEntered();

            //Publish to all subscirbers
            foreach (var subscriber in subscribers.Where(s => s.Filter == newState.GetType() || s.Filter == typeof (IState)))
            {
                // The local copy makes the lambda capture this iteration's subscriber.
                var currentSubscriber = subscriber;
                // Subscribers are notified one at a time in list order, and each waits for the one
                // before it to finish.
                DispatchAction(() => currentSubscriber.Instance.Notify(newState, oldState), subscriber.Dispatcher);
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
