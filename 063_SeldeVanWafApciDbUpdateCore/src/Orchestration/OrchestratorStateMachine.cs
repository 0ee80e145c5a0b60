/*
 * Runs the orchestration state machine on the calling thread. It starts from the injected initial
 * state and keeps calling Process, moving to the returned state until that state reports
 * IsEndState.
 */
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal class OrchestratorStateMachine : IOrchestratorStateMachine
    {
        private readonly OrchestratorState initialState;

        public OrchestratorStateMachine(OrchestratorState initialState)
        {
            this.initialState = initialState;
        }

        public void Process(IOrchestratorContext orchestratorContext)
        {
            Tracer.TraceVerboseEntered();

            // A local copy means each Process call restarts from the injected initial state.
            OrchestratorState state = initialState;

            try
            {
                // If the initial state is already an end state, nothing is processed. An exception
                // from a state, such as a cancellation on close, ends the loop and propagates
                // after the finally trace.
                while (!state.IsEndState())
                {
                    state = state.Process(orchestratorContext);
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
