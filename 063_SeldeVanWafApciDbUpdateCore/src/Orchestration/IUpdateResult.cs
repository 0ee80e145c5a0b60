/*
 * Value carriers for update outcomes, with private setters. UpdateError holds a numeric code, a
 * message and an optional central-system fault. UpdateResult pairs a result type and timestamp
 * with an optional error and a forced flag. UpdateStatusEventArgs bundles the current step, the
 * last result and the current progress for status events.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    public class UpdateError
    {
        public UpdateError(int code, string message, CentralSystemFaults? centralSystemFault = null)
        {
            Code = code;
            Message = message;
            CentralSystemFault = centralSystemFault;
        }

        public int Code { get; private set; }
        public string Message { get; private set; }
        public CentralSystemFaults? CentralSystemFault { get; private set; }
    }

    public class UpdateResult : ICloneable
    {
        public UpdateResult(UpdateResultType updateResultType, DateTime resultDateTime, UpdateError updateError, bool isForcedUpdate)
        {
            UpdateResultType = updateResultType;
            ResultDateTime = resultDateTime;
            // The result builds its own UpdateError from the caller's values instead of keeping
            // the caller's instance. A null error stays null.
            UpdateError = updateError != null
                              ? new UpdateError(updateError.Code, updateError.Message, updateError.CentralSystemFault)
                              : null;
            IsForcedUpdate = isForcedUpdate;
        }

        public UpdateResultType UpdateResultType { get; private set; }
        public DateTime ResultDateTime { get; private set; }
        public UpdateError UpdateError { get; private set; }
        public bool IsForcedUpdate { get; private set; }

        /// <summary>
        /// Clone goes through the constructor, so the copy also gets a fresh UpdateError. The other
        /// members are value types.
        /// </summary>
        public object Clone()
        {
            return new UpdateResult(UpdateResultType, ResultDateTime, UpdateError, IsForcedUpdate);
        }
    }

    public class UpdateStatusEventArgs : EventArgs, IUpdateStatus
    {
        /// <summary>
        /// Unlike UpdateResult, these arguments are stored as given. The event shares the caller's
        /// result and progress objects.
        /// </summary>
        public UpdateStatusEventArgs(ProcessStep processStep, UpdateResult lastUpdateResult, ProcessProgress currentProgress)
        {
            ProcessStep = processStep;
            LastUpdateResult = lastUpdateResult;
            CurrentProgress = currentProgress;
        }

        public ProcessStep ProcessStep { get; private set; }

        public UpdateResult LastUpdateResult { get; private set; }

        public ProcessProgress CurrentProgress { get; private set; }
    }
}
