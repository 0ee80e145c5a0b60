using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.Domain;

namespace SeldeVan.Waf.ApciDbUpdate.Client.ViewModels
{
    /// <summary>
    /// Feeds the progress view model from the update service: starts the update, follows the status the service
    /// pushes and passes each one on as the APCI or APCI+ progress, download or finished event. An update is
    /// finished when its database is back to Idle with a last update result.
    /// </summary>
    public class DbUpdateEventPropagater : IDbUpdateEventPropagater
    {
        private readonly IApciDbUpdateManager apciDbUpdateManager;
        private DbUpdateStatus currentStatus;

        public event EventHandler<ApciDbUpdateStatusEventArgs> apciPlusDbDownloadProgress;

        public event EventHandler<ApciDbUpdateStatusEventArgs> apciPlusDbUpdateProgress;

        public event EventHandler<ApciDbUpdateStatusEventArgs> apciPlusDbUpdateFinished;

        public event EventHandler<ApciDbUpdateStatusEventArgs> apciDbUpdateProgress;

        public event EventHandler<ApciDbUpdateStatusEventArgs> apciDbUpdateFinished;

        public DbUpdateEventPropagater(IApciDbUpdateManager apciDbUpdateManager, bool forcedUpdate)
        {
            this.apciDbUpdateManager = apciDbUpdateManager;
            ForcedUpdate = forcedUpdate;
        }

        public bool ForcedUpdate { get; private set; }

        public void Start()
        {
            Tracer.TraceVerboseEntered();

            apciDbUpdateManager.DbUpdateStatusProgress += OnDbUpdateStatusProgress;
            apciDbUpdateManager.SubscribeApciDbUpdateStatus();
            apciDbUpdateManager.StartUpdate(ForcedUpdate);

            Tracer.TraceVerboseLeaving();
        }

        public bool OngoingDbUpdateProcess()
        {
            var status = currentStatus ?? apciDbUpdateManager.GetCurrentApciDbUpdateStatus();
            return status != null && (IsOngoing(status.ApciProcessStep) || IsOngoing(status.ApciPlusProcessStep));
        }

        private static bool IsOngoing(ProcessStep processStep)
        {
            return processStep == ProcessStep.RequestInProgress
                   || processStep == ProcessStep.DownloadInProgress
                   || processStep == ProcessStep.InstallInProgress
                   || processStep == ProcessStep.SwapInProgress;
        }

        private void OnDbUpdateStatusProgress(object sender, ApciDbUpdateStatusEventArgs e)
        {
            var status = e.DbUpdateStatus;
            if (status == null)
            {
                return;
            }

            currentStatus = status;

            if (status.ApciProcessStep == ProcessStep.InstallInProgress)
            {
                Raise(apciDbUpdateProgress, e);
            }
            else if (status.ApciProcessStep == ProcessStep.Idle && status.LastApciUpdateResult != null)
            {
                Raise(apciDbUpdateFinished, e);
            }

            switch (status.ApciPlusProcessStep)
            {
                case ProcessStep.RequestInProgress:
                case ProcessStep.DownloadInProgress:
                    Raise(apciPlusDbDownloadProgress, e);
                    break;
                case ProcessStep.InstallInProgress:
                    Raise(apciPlusDbUpdateProgress, e);
                    break;
                case ProcessStep.Idle:
                    if (status.LastApciPlusUpdateResult != null)
                    {
                        Raise(apciPlusDbUpdateFinished, e);
                    }
                    break;
            }
        }

        private void Raise(EventHandler<ApciDbUpdateStatusEventArgs> handler, ApciDbUpdateStatusEventArgs e)
        {
            handler?.Invoke(this, e);
        }
    }
}
