/*
 * Converts the service contract's update status types into the client's Domain types, with one
 * MapToModel overload per type. The DbUpdateStatus overload calls the other overloads for each
 * nested member, so a whole status tree is copied in one call. Class overloads pass null through
 * as null. Enum overloads never throw and send any value they do not know to a fixed fallback.
 */
using SeldeVan.Waf.ApciDbUpdate.Services;
using DbUpdateStatus = SeldeVan.Waf.ApciDbUpdate.Client.Domain.DbUpdateStatus;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain.Extensions
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Builds a new object on every call. Nested progress and result members may each be null
        /// on their own; for example, a status without a past Apci result gets a null
        /// LastApciUpdateResult.
        /// </summary>
        public static DbUpdateStatus MapToModel(this ApciDbUpdate.Services.DbUpdateStatus dbUpdateStatus)
        {
            if (dbUpdateStatus == null)
            {
                return null;
            }
            var returnValue = new DbUpdateStatus
            {
                ApciInstallProgress = dbUpdateStatus.ApciInstallProgress.MapToModel(),
                ApciPlusDownloadProgress = dbUpdateStatus.ApciPlusDownloadProgress.MapToModel(),
                ApciPlusInstallProgress = dbUpdateStatus.ApciPlusInstallProgress.MapToModel(),
                ApciPlusProcessStep = dbUpdateStatus.ApciPlusProcessStep.MapToModel(),
                ApciProcessStep = dbUpdateStatus.ApciProcessStep.MapToModel(),
                LastApciPlusUpdateResult = dbUpdateStatus.LastApciPlusUpdateResult.MapToModel(),
                LastApciUpdateResult = dbUpdateStatus.LastApciUpdateResult.MapToModel()
            };
            return returnValue;
        }

        /// <summary>
        /// ResultDateTime is copied as it is; the error and the result type go through their own
        /// overloads.
        /// </summary>
        public static UpdateResult MapToModel(this ApciDbUpdate.Services.UpdateResult updateResult)
        {
            if (updateResult == null)
            {
                return null;
            }
            var returnValue = new UpdateResult
            {
                ResultDateTime =  updateResult.ResultDateTime,
                UpdateError = updateResult.UpdateError.MapToModel(),
                UpdateResultType = updateResult.UpdateResultType.MapToModel()
            };
            return returnValue;
        }

        /// <summary>
        /// Code and Message are copied unchanged; only the fault is translated.
        /// </summary>
        public static UpdateError MapToModel(this ApciDbUpdate.Services.UpdateError updateError)
        {
            if (updateError == null)
            {
                return null;
            }
            var returnValue = new UpdateError
            {
                CentralSystemFault = updateError.CentralSystemFault.MapToModel(),
                Code = updateError.Code,
                Message = updateError.Message
            };
            return returnValue;
        }

        /// <summary>
        /// Maps by name, so the numeric values of the two enums need not match.
        /// </summary>
        public static UpdateResultType MapToModel(this ApciDbUpdate.Services.UpdateResultType updateResultType)
        {
            switch (updateResultType)
            {

                case ApciDbUpdate.Services.UpdateResultType.UpdateSuccess:
                    return UpdateResultType.UpdateSuccess;

                case ApciDbUpdate.Services.UpdateResultType.AlreadyUpToDate:
                    return UpdateResultType.AlreadyUpToDate;

                case ApciDbUpdate.Services.UpdateResultType.PartlyUpdated:
                    return UpdateResultType.PartlyUpdated;

                case ApciDbUpdate.Services.UpdateResultType.Failure:
                    return UpdateResultType.Failure;

                // Any value outside the four named cases is reported as Failure instead of
                // throwing.
                default:
                    return UpdateResultType.Failure;
            }
        }

        /// <summary>
        /// Takes and returns a nullable enum, so a missing fault stays missing.
        /// </summary>
        public static CentralSystemFaults? MapToModel(this ApciDbUpdate.Services.CentralSystemFaults? centralSystemFaults)
        {
            switch (centralSystemFaults)
            {
                case ApciDbUpdate.Services.CentralSystemFaults.ApciUnsupportedDb:
                    return CentralSystemFaults.ApciUnsupportedDb;

                case ApciDbUpdate.Services.CentralSystemFaults.CommunicationError:
                    return CentralSystemFaults.CommunicationError;

                case ApciDbUpdate.Services.CentralSystemFaults.DataError:
                    return CentralSystemFaults.DataError;

                case ApciDbUpdate.Services.CentralSystemFaults.DefaultError:
                    return CentralSystemFaults.DefaultError;

                case ApciDbUpdate.Services.CentralSystemFaults.UnsupportedCallerVersion:
                    return CentralSystemFaults.UnsupportedCallerVersion;

                // Reached both for null and for any unlisted value, and both give null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Copies the three counters and the forced flag unchanged, with no range checks: index 3,
        /// total 12 and progress 40 arrive as 3, 12 and 40.
        /// </summary>
        public static ProcessProgress MapToModel(this ApciDbUpdate.Services.ProcessProgress processProgress)
        {
            if (processProgress == null)
            {
                return null;
            }
            var returnValue = new ProcessProgress
            {
                CurrentPatchIndex = processProgress.CurrentPatchIndex,
                IsForcedUpdate = processProgress.IsForcedUpdate,
                Progress = processProgress.Progress,
                TotalPatches = processProgress.TotalPatches
            };
            return returnValue;
        }

        /// <summary>
        /// Maps each of the six steps to the client step of the same name.
        /// </summary>
        public static ProcessStep MapToModel(this ApciDbUpdate.Services.ProcessStep processStep)
        {
            switch (processStep)
            {

                case ApciDbUpdate.Services.ProcessStep.Idle:
                    return ProcessStep.Idle;

                case ApciDbUpdate.Services.ProcessStep.RequestInProgress:
                    return ProcessStep.RequestInProgress;

                case ApciDbUpdate.Services.ProcessStep.DownloadInProgress:
                    return ProcessStep.DownloadInProgress;

                case ApciDbUpdate.Services.ProcessStep.InstallInProgress:
                    return ProcessStep.InstallInProgress;

                case ApciDbUpdate.Services.ProcessStep.ReadyForSwap:
                    return ProcessStep.ReadyForSwap;

                case ApciDbUpdate.Services.ProcessStep.SwapInProgress:
                    return ProcessStep.SwapInProgress;

                // Unknown steps fall back to Idle, so they cannot be told apart from a real Idle.
                default:
                    return ProcessStep.Idle;
            }
        }
    }
}
