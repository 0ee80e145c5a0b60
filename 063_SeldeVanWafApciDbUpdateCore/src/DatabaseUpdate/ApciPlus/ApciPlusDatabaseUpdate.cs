using System;
using System.Linq;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Download;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install;
using SeldeVan.Waf.ApciDbUpdate.Core.Product;
using SeldeVan.Waf.ApciDbUpdate.Core.Product.Update;
using SeldeVan.Waf.ApciDbUpdate.Core.Report;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus
{
    /// <summary>
    /// The APCI+ database update: requests and downloads the update packages (<see cref="IDownloadExecutor"/>),
    /// installs them into the intermediate database (<see cref="IInstallExecutor"/>) and reports the result
    /// (<see cref="IUpdateReportManager"/>). Each run works on a new executor from the container.
    /// </summary>
    internal sealed class ApciPlusDatabaseUpdate : IDatabaseUpdate
    {
        private readonly IDataUpdateRepository dataUpdateRepository;
        private readonly IProductDataRepository productDataRepository;
        private readonly IUpdateReportManager updateReportManager;
        private CancellationTokenSource downloadCancellation;
        private CancellationTokenSource installCancellation;
        private DownloadError lastDownloadError;

        public ApciPlusDatabaseUpdate(IDataUpdateRepository dataUpdateRepository, IProductDataRepository productDataRepository, IUpdateReportManager updateReportManager)
        {
            this.dataUpdateRepository = dataUpdateRepository;
            this.productDataRepository = productDataRepository;
            this.updateReportManager = updateReportManager;
        }

        public event EventHandler<PatchesDownloadProgressEventArgs> PatchesRequestAndDownloadProgress;

        public event EventHandler<PatchesInstallProgressEventArgs> PatchesInstallProgress;

        public int GetNumberOfAvailablePatches()
        {
            var dataUpdate = this.dataUpdateRepository.GetUpdate();
            return dataUpdate == null ? 0 : dataUpdate.UpdatePackages.Count(package => package.Path != null);
        }

        public void StartRequestAndDownloadPatches(bool isForced)
        {
            Tracer.TraceVerboseEntered(isForced);

            this.downloadCancellation = new CancellationTokenSource();
            var cancellationToken = this.downloadCancellation.Token;
            this.lastDownloadError = null;

            ThreadPool.QueueUserWorkItem(o =>
            {
                var downloadExecutor = DependencyInjection.Resolve<IDownloadExecutor>();
                downloadExecutor.Progress += this.OnDownloadProgress;
                try
                {
                    downloadExecutor.Execute(cancellationToken, isForced);
                    this.lastDownloadError = downloadExecutor.DownloadError;
                }
                catch (OperationCanceledException)
                {
                    Tracer.TraceInformation("APCI+ request and download was cancelled.");
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                    this.lastDownloadError = new DownloadError { Code = (int)ResultCode.UnknownError, Message = exception.Message };
                    Events.RaiseEvent(this, this.PatchesRequestAndDownloadProgress, new PatchesDownloadProgressEventArgs
                    {
                        Step = DownloadStep.DownloadFinished,
                        Result = Result.Failure,
                        Error = this.lastDownloadError
                    });
                }
                finally
                {
                    downloadExecutor.Progress -= this.OnDownloadProgress;
                }
            });

            Tracer.TraceVerboseLeaving();
        }

        public void CancelRequestAndDownloadPatches()
        {
            this.downloadCancellation?.Cancel();
        }

        public void StartPatchesInstall()
        {
            Tracer.TraceVerboseEntered();

            this.installCancellation = new CancellationTokenSource();
            var cancellationToken = this.installCancellation.Token;

            ThreadPool.QueueUserWorkItem(o =>
            {
                var installExecutor = DependencyInjection.Resolve<IInstallExecutor>();
                installExecutor.Progress += this.OnInstallProgress;
                try
                {
                    installExecutor.Execute(cancellationToken);
                }
                catch (OperationCanceledException)
                {
                    Tracer.TraceInformation("APCI+ patches install was cancelled.");
                }
                catch (Exception exception)
                {
                    Tracer.TraceException(exception);
                    Events.RaiseEvent(this, this.PatchesInstallProgress, new PatchesInstallProgressEventArgs
                    {
                        Step = InstallStep.InstallFinished,
                        Result = Result.Failure,
                        Error = new DatabaseUpdateError { Code = (int)ResultCode.UnknownError, Message = exception.Message }
                    });
                }
                finally
                {
                    installExecutor.Progress -= this.OnInstallProgress;
                }
            });

            Tracer.TraceVerboseLeaving();
        }

        public void CancelPatchesInstall()
        {
            this.installCancellation?.Cancel();
        }

        public void ReportUpdate()
        {
            Tracer.TraceVerboseEntered();

            var dataUpdate = this.dataUpdateRepository.GetUpdate();
            var updatePatchReports = dataUpdate == null
                                         ? Enumerable.Empty<UpdatePatchReport>()
                                         : dataUpdate.UpdatePackages.Select(package => new UpdatePatchReport(package.FidoId, (ResultCode)package.Result.ResultCode, package.Result.Message)).ToList();

            this.updateReportManager.CreateReport(updatePatchReports, this.lastDownloadError);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The database that is ready for swap is sound when its data source can be read.
        /// </summary>
        public bool VerifyReadyForSwapDatabaseIntegrity()
        {
            try
            {
                this.productDataRepository.GetReadyForSwapDatabase().GetLastUpdate();
                return true;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception, "The APCI+ ReadyForSwap database cannot be read.");
                return false;
            }
        }

        private void OnDownloadProgress(object sender, PatchesDownloadProgressEventArgs e)
        {
            Events.RaiseEvent(this, this.PatchesRequestAndDownloadProgress, e);
        }

        private void OnInstallProgress(object sender, PatchesInstallProgressEventArgs e)
        {
            Events.RaiseEvent(this, this.PatchesInstallProgress, e);
        }
    }
}
