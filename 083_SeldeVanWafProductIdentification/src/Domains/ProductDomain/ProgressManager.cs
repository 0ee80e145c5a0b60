/*
 * Relays reading-status and progress states from the state provider to two events. Subscribe
 * registers the instance for seven state types. After that, the provider calls Notify, which
 * routes each new state by interface: reading states raise ReadingStatusChanged and progress
 * states raise ProgressChanged. GetInitialStatus reads the current values of those same types and
 * raises the events for each one, so a handler attached late can catch up without waiting for a
 * change. Unsubscribe mirrors Subscribe type for type.
 */
using System;
using SeldeVan.Baf.Common.States;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.States.ProductIdentificationStates;
using SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class ProgressManager : IStateSubscriber, IProgressManager        
    {
        /// <summary>
        /// Set once by the constructor; every retrieve, subscribe and unsubscribe call goes through
        /// it.
        /// </summary>
        private readonly IStateProvider stateProvider;

        public event ProgressStatusChangedEventArgsHandler ProgressChanged;

        public event ReadingStatusChangedEventArgsHandler ReadingStatusChanged;

        /// <summary>
        /// Raises one event per state: first the four reading states through ReadingStatusChanged,
        /// then the three progress states through ProgressChanged. Central data has a reading state
        /// but no progress state, so it appears only in the first group.
        /// </summary>
        public void GetInitialStatus()
        {
            ArchitectureReadingState stateArchitectureReadingState = this.stateProvider.Retrieve<ArchitectureReadingState>();
            OnReadingStatusChanged(new ProgressStatusChangedEventArgs(stateArchitectureReadingState));
            CentralDataReadingState stateCentralDataReadingState = this.stateProvider.Retrieve<CentralDataReadingState>();
            OnReadingStatusChanged(new ProgressStatusChangedEventArgs(stateCentralDataReadingState));
            ControlUnitsReadingState stateControlUnitsReadingState = this.stateProvider.Retrieve<ControlUnitsReadingState>();
            OnReadingStatusChanged(new ProgressStatusChangedEventArgs(stateControlUnitsReadingState));
            ParametersReadingState stateParametersReadingState = this.stateProvider.Retrieve<ParametersReadingState>();
            OnReadingStatusChanged(new ProgressStatusChangedEventArgs(stateParametersReadingState));

            ArchitectureReadingProgressState stateArchitectureReadingProgressState = this.stateProvider.Retrieve<ArchitectureReadingProgressState>();
            OnProgressChanged(new ProgressStatusChangedEventArgs(stateArchitectureReadingProgressState));
            ParametersReadingProgressState stateParametersReadingProgressState = this.stateProvider.Retrieve<ParametersReadingProgressState>();
            OnProgressChanged(new ProgressStatusChangedEventArgs(stateParametersReadingProgressState));
            ControlUnitsReadingProgressState stateControlUnitsReadingProgressState = this.stateProvider.Retrieve<ControlUnitsReadingProgressState>();
            OnProgressChanged(new ProgressStatusChangedEventArgs(stateControlUnitsReadingProgressState));
        }

        /// <summary>
        /// Does not subscribe; state changes arrive only after Subscribe is called.
        /// </summary>
        public ProgressManager(IStateProvider stateProvider)
        {
            this.stateProvider = stateProvider;
        }

        public void Subscribe()
        {
            this.stateProvider.Subscribe<ArchitectureReadingState>(this);
            this.stateProvider.Subscribe<ArchitectureReadingProgressState>(this);
            this.stateProvider.Subscribe<CentralDataReadingState>(this);
            this.stateProvider.Subscribe<ControlUnitsReadingState>(this);
            this.stateProvider.Subscribe<ControlUnitsReadingProgressState>(this);
            this.stateProvider.Subscribe<ParametersReadingState>(this);
            this.stateProvider.Subscribe<ParametersReadingProgressState>(this);
        }
        public void Unsubscribe()
        {
            this.stateProvider.Unsubscribe<ArchitectureReadingState>(this);
            this.stateProvider.Unsubscribe<ArchitectureReadingProgressState>(this);
            this.stateProvider.Unsubscribe<CentralDataReadingState>(this);
            this.stateProvider.Unsubscribe<ControlUnitsReadingState>(this);
            this.stateProvider.Unsubscribe<ControlUnitsReadingProgressState>(this);
            this.stateProvider.Unsubscribe<ParametersReadingState>(this);
            this.stateProvider.Unsubscribe<ParametersReadingProgressState>(this);
        }

        /// <summary>
        /// The two checks are independent, so a state implementing both a reading and a progress
        /// interface would raise both events, and a state matching neither raises nothing. Only the
        /// new state is forwarded to handlers.
        /// </summary>
        public void Notify<T>(T newState, T oldState) where T : IState
        {
            Tracer.TraceVerboseEntered();

            if (newState is IParametersReadingState || newState is IArchitectureReadingState || newState is IControlUnitsReadingState || newState is ICentralDataReadingState)
            {
                this.OnReadingStatusChanged(new ProgressStatusChangedEventArgs((IState)newState));
            }

            if (newState is IParametersReadingProgressState || newState is IControlUnitsReadingProgressState || newState is IArchitectureReadingProgressState)
            {
                this.OnProgressChanged(new ProgressStatusChangedEventArgs((IState)newState));
            }

            Tracer.TraceVerboseLeaving();
        }

        private void OnProgressChanged(ProgressStatusChangedEventArgs newState)
        {
            Tracer.TraceVerboseEntered();

            // With no handlers attached the event is null and the call is skipped rather than
            // throwing.
            if (ProgressChanged != null)
                ProgressChanged(this, newState);

            Tracer.TraceVerboseLeaving();
        }

        private void OnReadingStatusChanged(ProgressStatusChangedEventArgs newState)
        {
            Tracer.TraceVerboseEntered();

            // Same null guard as OnProgressChanged.
            if (ReadingStatusChanged != null)
                ReadingStatusChanged(this, newState);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Both handler types share one argument class, so a ProgressStatusChangedEventArgs carries
        /// either a reading state or a progress state.
        /// </summary>
        public delegate void ProgressStatusChangedEventArgsHandler(object sender, ProgressStatusChangedEventArgs e);
        public delegate void ReadingStatusChangedEventArgsHandler(object sender, ProgressStatusChangedEventArgs e);
    }
}
