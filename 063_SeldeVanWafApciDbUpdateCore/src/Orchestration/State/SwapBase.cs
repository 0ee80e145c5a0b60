/*
 * Base state for swapping in a prepared database. If no ready-for-swap database exists, it moves
 * straight to the next state. If that database fails its integrity check, it is deleted and the
 * swap is skipped. Otherwise the swap is marked in process and tried up to
 * NumberOfFileCopyAttemptsBeforeError times; subclasses supply the wait between attempts and the
 * next state, while the injected strategy decides which outcomes are reported.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State.ReportSwap;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal abstract class SwapBase : OrchestratorState
    {
        private readonly IReportSwapStrategy reportSwapStrategy;
        protected readonly bool IsForced;
        /// <summary>
        /// When WaitAndRetry returns false, the retry loop ends early, and the final failure report
        /// after the loop still runs.
        /// </summary>
        protected abstract bool WaitAndRetry(IOrchestratorContext context);
        protected abstract OrchestratorState GetNextState();

        protected SwapBase(IReportSwapStrategy reportSwapStrategy, bool isForced)
        {
            if (reportSwapStrategy == null) throw new ArgumentNullException(nameof(reportSwapStrategy));

            this.reportSwapStrategy = reportSwapStrategy;
            this.IsForced = isForced;
        }

        public override bool IsEndState()
        {
            return false;
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            Tracer.TraceVerboseEntered();

            if (!context.DatabaseFilesManager.IsReadyForSwap())
            {
                Tracer.TraceVerboseLeaving();
                return this.GetNextState();
            }

            if (!context.DatabaseUpdate.VerifyReadyForSwapDatabaseIntegrity())
            {
                Tracer.TraceInformation(
                    "ReadyForSwap database is not valid. Deleting it and ignoring the swap.");
                context.DatabaseFilesManager.DeleteReadyForSwapDatabase();
                Tracer.TraceVerboseLeaving();
                return this.GetNextState();
            }

            context.SwapInProcess();

            var numberOfAttempts = context.Settings.NumberOfFileCopyAttemptsBeforeError;
            var counter = 0;

            // Because this is a do-while, at least one attempt runs even when the setting is zero
            // or less. With three attempts, for example, attempt 1 fails; since 1 < 3, the
            // strategy is asked with isLast false and WaitAndRetry waits. After attempt 3 the loop
            // exits to the isLast report. The report helper always returns true, so only the
            // counter and WaitAndRetry decide whether the loop continues.
            do
            {
                counter++;
                try
                {
                    if (context.SwapLogic.CanRun(this.IsForced))
                    {
                        Tracer.TraceInformation("{0} - Trying to run SWAP right now", context.DatabaseGeneration);
                        context.SwapLogic.DoSwap(this.IsForced);

                        // Reporting errors after a successful swap are traced and swallowed, so
                        // they neither count as a failed attempt nor trigger a retry.
                        try
                        {
                            this.ReportIfNeededAndReturnTrue(
                                this.reportSwapStrategy.ShouldReportOnSwapSuccessful(),
                                context);
                        }
                        catch (Exception reportEx)
                        {
                            Tracer.TraceException(reportEx, "{0} - Swap succeeded but reporting it failed.",
                                context.DatabaseGeneration);
                        }

                        Tracer.TraceVerboseLeaving();

                        return this.GetNextState();
                    }

                    Tracer.TraceInformation("{0} - Cannot run SWAP right now", context.DatabaseGeneration);
                }
                catch (Exception ex)
                {
                    // Attempts left is numberOfAttempts minus counter; for example, it is 2 after
                    // the first of three attempts.
                    Tracer.TraceException(ex, "{0} - Swap failed. Number of attempts left: {1}.",
                        context.DatabaseGeneration, numberOfAttempts - counter);
                }
            } while (counter < numberOfAttempts
                     && this.ReportIfNeededAndReturnTrue(
                         this.reportSwapStrategy.ShouldReportOnSwapFailed(counter, false),
                         context)
                     && this.WaitAndRetry(context));

            // Reached when the attempts run out or when WaitAndRetry returns false, and the
            // strategy sees isLast true here. With one attempt, the in-loop report is never
            // reached, so this is the only failure report.
            this.ReportIfNeededAndReturnTrue(
                this.reportSwapStrategy.ShouldReportOnSwapFailed(counter, true),
                context);

            Tracer.TraceVerboseLeaving();
            return this.GetNextState();
        }

        /// <summary>
        /// Always returns true so it can sit inside the loop's &amp;&amp; condition without
        /// changing whether the loop continues.
        /// </summary>
        private bool ReportIfNeededAndReturnTrue(bool shouldReport, IOrchestratorContext context)
        {
            if (shouldReport)
            {
                context.DatabaseUpdate.ReportUpdate();
            }

            return true;
        }
    }
}
