/*
 * Drives the remote APCI install service. DoUpdate starts the update through the service proxy,
 * then polls its progress every 500 ms and raises InstallProgress after each poll. Polling stops
 * when the service reports a result or when Stop is called from another thread. The final
 * ApciUpdateResult is mapped to UpdateResult, and a missing result counts as UnknownError.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Apci;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Services;
using UpdateResult = SeldeVan.Waf.ApciDbUpdate.Apci.UpdateResult;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.Apci
{
    internal class ApciDbUpdateApciInstallServiceManager : ServiceManager<IApciDbUpdateApciInstallService>, IApciDbUpdateApciInstallServiceManager
    {
        #region Fields

        /// <summary>
        /// Set by Stop to end the polling loop in DoUpdate; cleared each time DoUpdate starts an
        /// update.
        /// </summary>
        private bool stopped;

        #endregion

        public event EventHandler<InstallProgressEventArgs> InstallProgress;

        #region Constructor

        public ApciDbUpdateApciInstallServiceManager(IServiceFactory factory) : base(factory)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Blocks the caller until the update ends. The first poll comes 500 ms after the update
        /// starts, and each poll raises one InstallProgress event on the caller's thread.
        /// </summary>
        public UpdateResult DoUpdate(string databasePath, string patchesPath)
        {
            Tracer.TraceVerboseEntered();

            this.Service.Proxy.DoUpdate(databasePath, patchesPath);

            this.stopped = false;
            InstallProgress installProgress;
            // The loop ends when ApciUpdateResult has a value or stopped is set. After a Stop the
            // last poll may carry no result, which ConvertToUpdateResult turns into UnknownError.
            do
            {
                Thread.Sleep(500);

                installProgress = this.Service.Proxy.GetInstallProgress();

                Events.RaiseEvent(this, InstallProgress, new InstallProgressEventArgs { CurrentPatchIndex = installProgress.CurrentPatchIndex, ProgressPercentage = installProgress.ProgressPercentage});

            } while (!installProgress.ApciUpdateResult.HasValue && !this.stopped);

            Tracer.TraceVerboseLeaving();

            return this.ConvertToUpdateResult(installProgress.ApciUpdateResult);

        }

        /// <summary>
        /// Asks the service to stop, then sets the flag so the loop in DoUpdate exits after its
        /// current poll.
        /// </summary>
        public void Stop()
        {
            Tracer.TraceVerboseEntered();
            this.Service.Proxy.Stop();
            this.stopped = true;
            Tracer.TraceVerboseLeaving();
        }
         
        /// <summary>
        /// Asks the factory for a service with a BasicHttp binding.
        /// </summary>
        protected override SeldeVan.Baf.Utility.ServiceContracts.Helpers.IService<IApciDbUpdateApciInstallService> MakeService(IServiceFactory factory, BindingType bindingType)
        {
            Tracer.TraceVerboseEntered();
            var service = factory.GetService<IApciDbUpdateApciInstallService>(BindingType.BasicHttp);
            Tracer.TraceVerboseLeaving();
            return service;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Maps the service result one to one. A value outside the four known cases throws
        /// ArgumentOutOfRangeException, and a null result is traced and reported as UnknownError.
        /// </summary>
        private UpdateResult ConvertToUpdateResult(ApciUpdateResult? apciUpdateResult)
        {
            if (apciUpdateResult != null)
            
            switch (apciUpdateResult.Value)
            {
                case ApciUpdateResult.Success:
                    return UpdateResult.Success;
                case ApciUpdateResult.PatchFailed:
                    return UpdateResult.PatchFailed;
                case ApciUpdateResult.NoDiskSpace:
                    return UpdateResult.NoDiskSpace;
                case ApciUpdateResult.UnknownError:
                    return UpdateResult.UnknownError;
                default:
                    throw new ArgumentOutOfRangeException("apciUpdateResult");
            }

            Tracer.TraceError("Recieved NULL ApciUpdateResult");
            return UpdateResult.UnknownError;
        }
        #endregion
    }
}
