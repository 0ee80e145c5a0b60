using System;
using SeldeVan.Baf.Utility.Tracing;
using IUpdateStatus = SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.IUpdateStatus;

namespace SeldeVan.Waf.ApciDbUpdate.Services.Converters
{
    /// <summary>
    /// The DB update status converter.
    /// </summary>
    internal static class DbUpdateStatusConverter
    {
        /// <summary>
        /// Gets an instance of type <see cref="DbUpdateStatus"/> using updateStatus.
        /// </summary>
        /// <param name="apciUpdateStatus">
        /// The apci Update Status.
        /// </param>
        /// <param name="apciPlusUpdateStatus">
        /// The apci+ update.
        /// </param>
        /// <returns>
        /// The converted DbUpdateStatus
        /// </returns>
        internal static DbUpdateStatus DbUpdateStatusFromUpdateStatus(IUpdateStatus apciUpdateStatus, IUpdateStatus apciPlusUpdateStatus)
        {
            Tracer.TraceVerboseEntered();

            if (apciUpdateStatus == null)
            {
                throw new ArgumentNullException("apciUpdateStatus");
            }

            if (apciPlusUpdateStatus == null)
            {
                throw new ArgumentNullException("apciPlusUpdateStatus");
            }

            var dbUpdateStatus = new DbUpdateStatus();

            // ApciProcessStep
            dbUpdateStatus.ApciProcessStep = ConvertProcessStep(apciUpdateStatus.ProcessStep);

            // LastApciUpdateResult
            dbUpdateStatus.LastApciUpdateResult = ConvertUpdateResult(apciUpdateStatus.LastUpdateResult);

            if (dbUpdateStatus.ApciProcessStep == ProcessStep.Install)
            {
                // DownloadProgress should not be set since its for APCI+              
                dbUpdateStatus.ApciInstallProgress = ConvertProcessProgress(apciUpdateStatus.CurrentProgress);
            }

            // ApciPlusProcessStep
            dbUpdateStatus.ApciPlusProcessStep = ConvertProcessStep(apciPlusUpdateStatus.ProcessStep);

            // LastApciPlusUpdateResult
            dbUpdateStatus.LastApciPlusUpdateResult = ConvertUpdateResult(apciPlusUpdateStatus.LastUpdateResult);

            switch (dbUpdateStatus.ApciPlusProcessStep)
            {
                case ProcessStep.Download:
                    dbUpdateStatus.ApciPlusDownloadProgress = ConvertProcessProgress(apciPlusUpdateStatus.CurrentProgress);
                    break;
                case ProcessStep.Install:
                    // Convert install progress
                    dbUpdateStatus.ApciPlusInstallProgress = ConvertProcessProgress(apciPlusUpdateStatus.CurrentProgress);
                    break;
            }

            Tracer.TraceVerboseLeaving();

            return dbUpdateStatus;
        }

        /// <summary>
        /// Converts original process step to new.
        /// </summary>
        /// <param name="processStep">
        /// The process step.
        /// </param>
        /// <returns>
        /// The converted process step.
        /// </returns>
        private static ProcessStep ConvertProcessStep(SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep processStep)
        {          
            switch (processStep)
            {               
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.Idle:
                    return ProcessStep.Idle;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.Checking:
                    return ProcessStep.Checking;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.Download:
                    return ProcessStep.Download;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.Install:
                    return ProcessStep.Install;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.UpdateRequired:
                    return ProcessStep.UpdateRequired;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.DownloadRequired:
                    return ProcessStep.DownloadRequired;
                default:
                    throw new ArgumentOutOfRangeException("processStep");
            }
        }

        /// <summary>
        /// Converts original process progress to new.
        /// </summary>
        /// <param name="originalProgress">
        /// The original progress.
        /// </param>
        /// <returns>
        /// The converted process progress.
        /// </returns>
        private static ProcessProgress ConvertProcessProgress(SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessProgress originalProgress)
        {
            if (originalProgress == null)
            {
                return null;
            }

            return new ProcessProgress()
                {
                  CurrentPatchIndex = originalProgress.CurrentPatchIndex,
                  IsForcedUpdate = originalProgress.IsForcedUpdate,
                  Progress = originalProgress.Progress,
                  TotalPatches = originalProgress.TotalPatches
                };
        }

        /// <summary>
        /// Converts original update result to new.
        /// </summary>
        /// <param name="originalUpdateResult">
        /// The original update result.
        /// </param>
        /// <returns>
        /// The converted update result.
        /// </returns>
        private static UpdateResult ConvertUpdateResult(SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResult originalUpdateResult)
        {
            if (originalUpdateResult == null)
            {
                return null;
            }

            return new UpdateResult()
                {
                    ResultDateTime = originalUpdateResult.ResultDateTime,
                    UpdateError = ConvertUpdateError(originalUpdateResult.UpdateError),
                    UpdateResultType = ConvertUpdateResultType(originalUpdateResult.UpdateResultType)
                };
        }

        /// <summary>
        /// Converts original update error to new.
        /// </summary>
        /// <param name="originalUpdateError">
        /// The original update error.
        /// </param>
        /// <returns>
        /// The converted update error.
        /// </returns>
        private static UpdateError ConvertUpdateError(SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateError originalUpdateError)
        {
            if (originalUpdateError == null)
            {
                return null;
            }

            return new UpdateError()
                {
                    CentralSystemFault = ConvertCentralSystemFaults(originalUpdateError.CentralSystemFault),
                    Code = originalUpdateError.Code,
                    Message = originalUpdateError.Message
                };
        }

        /// <summary>
        /// Converts original CentralSystemFaults to new.
        /// </summary>
        /// <param name="centralSystemFault">
        /// The original central system fault.
        /// </param>
        /// <returns>
        /// The converted central system faults.
        /// </returns>
        private static CentralSystemFaults? ConvertCentralSystemFaults(SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults? centralSystemFault)
        {
            if (!centralSystemFault.HasValue)
            {
                return null;
            }

            switch (centralSystemFault.Value)
            {
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.CentralSystemVersion712NotSupported:
                    return CentralSystemFaults.CentralSystemVersion712NotSupported;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.CentralSystemVersion740NotSupported:
                    return CentralSystemFaults.CentralSystemVersion740NotSupported;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.CentralSystemVersion760NotSupported:
                    return CentralSystemFaults.CentralSystemVersion760NotSupported;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.CentralSystemVersion762NotSupported:
                    return CentralSystemFaults.CentralSystemVersion762NotSupported;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.CentralSystemVersion765NotSupported:
                    return CentralSystemFaults.CentralSystemVersion765NotSupported;
                default:
                    throw new ArgumentOutOfRangeException("centralSystemFault");
            }
        }

        /// <summary>
        /// Converts original update result type to the new.
        /// </summary>
        /// <param name="updateResultType">
        /// The original update result type.
        /// </param>
        /// <returns>
        /// The converted update result type. 
        /// </returns>
        private static UpdateResultType ConvertUpdateResultType(SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType updateResultType)
        {
            switch (updateResultType)
            {
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.Succeeded:
                    return UpdateResultType.Succeeded;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.Aborted:
                    return UpdateResultType.Aborted;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.Failed:
                    return UpdateResultType.Failed;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.NavigationForced:
                    return UpdateResultType.NavigationForced;
                default:
                    throw new ArgumentOutOfRangeException("updateResultType");
            }
        }
    }
}
