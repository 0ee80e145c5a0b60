/*
 * Runs caller-registered callbacks when the state provider reports that central data reading has
 * completed for a given chassis. The constructor gets a provider from the factory and subscribes
 * this instance to CentralDataReadingState. The provider then calls Notify, which looks up the
 * converted chassis id in a dictionary of action lists and invokes each action. The register and
 * unregister methods edit that dictionary, and Dispose clears it and unsubscribes. After disposal
 * every public member, Notify included, throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.StateProviderDomain;
using SeldeVan.Waf.Common.States.ProductIdentificationStates;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    /// <summary>
    /// <see langword="class"/> implementing functionality related to state subscription.
    /// </summary>
    public class StateProviderAdapter : IStateProviderAdapter, IStateSubscriber
    {
        #region Fields

        /// <summary>
        /// Set only by Dispose(true). Once it is true, every public member throws
        /// ObjectDisposedException and a second Dispose does nothing.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Provider this instance is subscribed to. Dispose nulls it right after unsubscribing, so
        /// it is only used while isDisposed is false.
        /// </summary>
        private IStateProvider stateProvider;

        /// <summary>
        /// Actions per chassis in registration order. The same action may appear more than once and
        /// then runs once per occurrence. A key can remain with an empty list after single
        /// unregistrations, and Notify treats that like a missing key.
        /// </summary>
        private readonly Dictionary<ChassisId, IList<Action>> registeredActions = new Dictionary<ChassisId, IList<Action>>();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StateProviderAdapter"/> class.
        /// </summary>
        public StateProviderAdapter()
        {
            var stateProviderFactory = new StateProviderFactory();
            // The factory's out value is discarded. The provider returned here is the one that
            // Dispose later unsubscribes from.
            this.stateProvider = stateProviderFactory.GetProvider(out _);
            // From here on the provider may call Notify, even before any action is registered;
            // such calls only log that nothing is registered for the chassis.
            this.stateProvider.Subscribe<CentralDataReadingState>(this);
        }

        /// <summary>
        /// Registers an action to be invoked when a <see cref="CentralDataReadingState"/> is produced, if the reading is done for the provided <see cref="ChassisId"/>.
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="action">The action to register.</param>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="chassisId"/> or <paramref name="action"/> is null.</exception>
        public void RegisterActionForChassisId([NotNull] ChassisId chassisId, [NotNull] Action action)
        {
            if (this.isDisposed) 
            { 
                throw new ObjectDisposedException(this.GetType().FullName); 
            }

            if (chassisId is null) { throw new ArgumentNullException(nameof(chassisId)); }
            if (action is null) { throw new ArgumentNullException(nameof(action)); }

            // The list for a chassis is created lazily on its first registration.
            if (!this.registeredActions.ContainsKey(chassisId))
            {
                this.registeredActions.Add(chassisId, new List<Action>());
            }

            // There is no duplicate check, so registering the same delegate twice adds it twice
            // and it will run twice.
            this.registeredActions[chassisId].Add(action);
            Tracer.TraceInformation("ChassisId: '{0}'. {1} actions registered.", chassisId, this.registeredActions[chassisId].Count);
        }

        /// <summary>
        /// Unregisters the action regardless of <see cref="ChassisId"/>.
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <param name="action">The action.</param>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="chassisId"/> or <paramref name="action"/> is null.</exception>
        public void UnregisterActionForChassisId([NotNull] ChassisId chassisId, [NotNull] Action action)
        {
            if (this.isDisposed) 
            { 
                throw new ObjectDisposedException(this.GetType().FullName); 
            }

            if (chassisId is null) { throw new ArgumentNullException(nameof(chassisId)); }
            if (action is null) { throw new ArgumentNullException(nameof(action)); }

            // An unknown chassis, or one whose list is already empty, is ignored silently.
            if (!this.registeredActions.ContainsKey(chassisId) || !this.registeredActions[chassisId].Any())
            {
                return;
            }

            // List.Remove deletes only the first matching occurrence, so an action registered
            // twice stays registered once. The chassis key stays even if its list becomes empty.
            this.registeredActions[chassisId].Remove(action);
        }

        /// <summary>
        /// Unregisters all actions for a <see cref="ChassisId"/>.
        /// </summary>
        /// <param name="chassisId">The chassis id.</param>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="chassisId"/> is null.</exception>
        public void UnregisterActionsForChassisId([NotNull] ChassisId chassisId)
        {
            if (this.isDisposed) 
            { 
                throw new ObjectDisposedException(this.GetType().FullName); 
            }

            if (chassisId is null) { throw new ArgumentNullException(nameof(chassisId)); }

            // An unknown chassis is ignored rather than reported.
            if (!this.registeredActions.ContainsKey(chassisId))
            {
                return;
            }

            this.registeredActions[chassisId].Clear();
            // Here the key itself is removed, so a later registration for this chassis starts a
            // fresh list.
            this.registeredActions.Remove(chassisId);
        }

        /// <summary>
        /// Unregisters all actions.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The instance is already disposed.</exception>
        public void UnregisterAllActions()
        {
            if (this.isDisposed) 
            { 
                throw new ObjectDisposedException(this.GetType().FullName); 
            }
            // Only the dictionary is cleared. The subscription to the provider stays active, so
            // later completions just find nothing registered.
            this.registeredActions.Clear();
        }

        /// <summary>
        /// Releases the managed and native resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructs the instance.
        /// </summary>
        ~StateProviderAdapter()
        {
            // The finalizer passes false, which Dispose(bool) treats as a no-op.
            this.Dispose(false);
        }

        /// <summary>
        /// Notifies this subscriber that the specified <paramref name="newState"/> has been published to the List.
        /// </summary>
        /// <typeparam name="TState">The type of state related to the notification.</typeparam>
        /// <param name="newState">The new state.</param>
        /// <param name="oldState">The previous state.</param>
        public void Notify<TState>(TState newState, TState oldState) where TState : Baf.Common.States.IState
        {
            if (this.isDisposed) 
            { 
                throw new ObjectDisposedException(this.GetType().FullName); 
            }

            Tracer.TraceVerboseEntered();

            // Any other state type delivered to this subscriber is ignored.
            if (!(newState is CentralDataReadingState state))
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            // Only a Complete reading triggers actions; every other status returns early.
            if (state.Status != ReadingStatus.Complete)
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            // The state's chassis id is converted to the domain ChassisId so it can match the keys
            // added by RegisterActionForChassisId.
            var chassisId = state.ChassisId.ToDomain();
            if (!this.registeredActions.ContainsKey(chassisId) || !this.registeredActions[chassisId].Any())
            {
                Tracer.TraceInformation("No action registered for Chassis Id: '{0}'.", chassisId);
                Tracer.TraceVerboseLeaving();
                return;
            }

            Tracer.TraceInformation("CentralDataReadingState received for chassisId: '{0}'. CreationDate: '{1}'. Status: '{2}'.", chassisId, state.CreateDate, state.Status);

            var actions = this.registeredActions[chassisId];
            Tracer.TraceInformation("Executing {0} actions.", actions.Count);
            // Actions run synchronously on the notifying thread in registration order and are not
            // removed, so they run again on every later completed reading for that chassis. If one
            // throws, the remaining actions are skipped and the exception propagates to the caller
            // of Notify.
            foreach (var action in actions)
            {
                action();
            }

            Tracer.TraceVerboseLeaving();
        }

        private void Dispose(bool isDisposing)
        {
            // Only an explicit Dispose does cleanup. The finalizer path returns without touching
            // the provider or setting isDisposed.
            if (this.isDisposed || !isDisposing) { return; }

            this.registeredActions.Clear();

            // The instance unsubscribes before the field is nulled so the provider stops calling
            // Notify on it.
            this.stateProvider.Unsubscribe(this);
            this.stateProvider = null;

            this.isDisposed = true;
        }
    }
}
