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

            if (dbUpdateStatus.ApciProcessStep == ProcessStep.InstallInProgress)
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
                case ProcessStep.DownloadInProgress:
                    dbUpdateStatus.ApciPlusDownloadProgress = ConvertProcessProgress(apciPlusUpdateStatus.CurrentProgress);
                    break;
                case ProcessStep.InstallInProgress:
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
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.RequestInProgress:
                    return ProcessStep.RequestInProgress;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.DownloadInProgress:
                    return ProcessStep.DownloadInProgress;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.InstallInProgress:
                    return ProcessStep.InstallInProgress;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.ReadyForSwap:
                    return ProcessStep.ReadyForSwap;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.ProcessStep.SwapInProgress:
                    return ProcessStep.SwapInProgress;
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
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.ApciUnsupportedDb:
                    return CentralSystemFaults.ApciUnsupportedDb;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.CommunicationError:
                    return CentralSystemFaults.CommunicationError;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.DataError:
                    return CentralSystemFaults.DataError;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.DefaultError:
                    return CentralSystemFaults.DefaultError;
                case SeldeVan.Waf.ApciDbUpdate.Core.Common.CentralSystemFaults.UnsupportedCallerVersion:
                    return CentralSystemFaults.UnsupportedCallerVersion;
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
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.UpdateSuccess:
                    return UpdateResultType.UpdateSuccess;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.AlreadyUpToDate:
                    return UpdateResultType.AlreadyUpToDate;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.PartlyUpdated:
                    return UpdateResultType.PartlyUpdated;
                case SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.UpdateResultType.Failure:
                    return UpdateResultType.Failure;
                default:
                    throw new ArgumentOutOfRangeException("updateResultType");
            }
        }
    }
}
