/*
 * Forwards readout progress and status to the shared state provider as
 * ParametersReadingProgressState and ParametersReadingState reports. The provider is fetched
 * lazily from StateProviderFactory on the first publish and kept in a field. Failures inside the
 * try blocks, whether getting the provider or reporting, are traced and not rethrown to the
 * caller.
 */
namespace SeldeVan.Waf.LoggedProductData.Communication
{
    using System;
    using SeldeVan.Baf.StateProvider;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common.States;
    using SeldeVan.Waf.Common.States.ProductIdentificationStates;
    using SeldeVan.Waf.LoggedProductData.Services;

    /// <summary>
    /// Each instance holds its own provider field, so each StateProviderManager fetches its
    /// provider separately.
    /// </summary>
    internal class StateProviderManager : IStateProviderManager
    {

        ///<summary>
        ///State provider
        ///</summary>
        private IStateProvider stateProvider;

        /// <summary>
        /// Does nothing once a provider is held; if the factory throws, the field stays null and
        /// the next publish tries again.
        /// </summary>
        private void GetStateProvider()
        {
            if (this.stateProvider == null)
            {
                try
                {
                    bool isWebSocketInUse = false;
                    var stateProviderFactory = new StateProviderFactory();
                    
                        this.stateProvider = stateProviderFactory.GetProvider(out isWebSocketInUse);
                 
                }
                catch (Exception) //NOSONAR
                {
                    Tracer.TraceErrorTM("StateProviderManager", "StateProvider", $"Failed to get state provider");
                }
            }

        }

        /// <summary>
        /// Publishes readout progress
        /// </summary>
        /// <param name="progress">Readout progress as percentage(0-100)</param>
        public void PublishReadoutProgressChanged(int progress)
        {

            Tracer.TraceVerboseEntered();


            try
            {
                Tracer.TraceVerboseTM("StateProviderManager", "StateProvider", "ParametersReadingProgressState : progress - ", progress);
                // If no provider could be obtained, the Report call below fails and the catch
                // traces the progress value instead.
                GetStateProvider();
            
                var parametersReadingProgressState = new ParametersReadingProgressState(progress);
                this.stateProvider.Report(parametersReadingProgressState);
               
            }
            catch (Exception) //NOSONAR
            {
                Tracer.TraceErrorTM("StateProviderManager", "StateProvider", $"Failed to report parameter progress" + progress + " to state provider");
            }
            Tracer.TraceVerboseLeaving();//NOSONAR
        }

        public void PublishReadoutStatusChanged(ReadoutStatus readoutStatus)
        {
            Tracer.TraceVerboseEntered();
               
            try
            {
                GetStateProvider();

                // Only AllReadoutsCompleted maps to Completed; every other ReadoutStatus value is
                // reported as Failed.
                var readingState = readoutStatus == ReadoutStatus.AllReadoutsCompleted ? ReadingStatus.Completed : ReadingStatus.Failed;
                var parametersReadingState = new ParametersReadingState(readingState);
                this.stateProvider.Report(parametersReadingState);

                
            }
            catch (Exception) //NOSONAR
            {
                Tracer.TraceErrorTM("StateProviderManager", "StateProvider", $"Failed to report parameter reading" + "  state " + readoutStatus + " to state provider");
            }
            Tracer.TraceVerboseLeaving();

        }
    }
}
