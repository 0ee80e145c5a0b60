/*
 * Base for orchestration states. Process traces the state's type name and delegates to DoProcess,
 * which returns the next state. IsEndState tells the state machine when to stop.
 */
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal abstract class OrchestratorState
    {
        public abstract bool IsEndState();
        protected abstract OrchestratorState DoProcess(IOrchestratorContext context);

        public OrchestratorState Process(IOrchestratorContext context)
        {
            Tracer.TraceInformation("{0} - Processing Orchestrator state: {1}", context.DatabaseGeneration, GetType().Name);

            var nextState = DoProcess(context);

            return nextState;
        }

        /// <summary>
        /// Next states come from the DependencyInjection container. Whether a new or shared
        /// instance is returned depends on how T is registered, which matters for states that keep
        /// per-run fields.
        /// </summary>
        protected OrchestratorState GetState<T>() where T : OrchestratorState
        {
            return DependencyInjection.Resolve<T>();
        }
    }
}
