/*
 * Reads four integer retry and timer settings from the application settings when constructed. Each
 * setting is stored under its name followed by the generation, so each generation has its own
 * values.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Properties;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal class OrchestratorContextSettings : IOrchestratorContextSettings
    {
        public OrchestratorContextSettings(DatabaseGeneration databaseGeneration)
        {
            ApplySetting<int>(s => NumberOfFileCopyAttemptsBeforeError = s, "NumberOfFileCopyAttemptsBeforeError", databaseGeneration);
            ApplySetting<int>(s => WaitAndRetrySwapTimerInSeconds = s, "WaitAndRetrySwapTimerInSeconds", databaseGeneration);
            ApplySetting<int>(s => DefaultIdleTimerInSecondsBeforeUpdate = s, "DefaultIdleTimerInSecondsBeforeUpdate", databaseGeneration);
            ApplySetting<int>(s => LastFailedIdleTimerInSecondsBeforeUpdate = s, "LastFailedIdleTimerInSecondsBeforeUpdate", databaseGeneration);
        }

        private void ApplySetting<T>(Action<T> setter, string name, DatabaseGeneration? databaseGeneration)
        {
            // For name "WaitAndRetrySwapTimerInSeconds" and generation G, the key is
            // "WaitAndRetrySwapTimerInSecondsG". A null generation would give the bare name, but
            // the constructor always passes a value.
            string propertyName = $"{name}{(databaseGeneration != null ? databaseGeneration.Value.ToString() : string.Empty)}";
            var setting = GetSetting<T>(propertyName);
            Tracer.TraceVerbose("Reading orchestrator context setting: {0}={1}.", propertyName, setting);
            setter(setting);
        }

        /// <summary>
        /// The method is virtual, so a subclass can supply values without the settings store. The
        /// cast to T throws if the stored value has another type.
        /// </summary>
        protected virtual T GetSetting<T>(string propertyName)
        {
            return (T)Settings.Default[propertyName];
        }

        public int NumberOfFileCopyAttemptsBeforeError { get; private set; }

        public int WaitAndRetrySwapTimerInSeconds { get; private set; }

        public int DefaultIdleTimerInSecondsBeforeUpdate { get; private set; }

        public int LastFailedIdleTimerInSecondsBeforeUpdate { get; private set; }
    }
}
