/*
 * Writes an update report to a file under the machine-wide application data folder, then asks the
 * reporting service to enqueue that file as an attachment, using the proxy from the ServiceManager
 * base. Both public methods follow the same sequence. They build the path from a settings file
 * name and create the parent folder if it is missing. The IUpdateReport writes its content into a
 * newly created file, the file is closed, and the request is sent. The methods differ in the
 * settings key, the report's save method, the report type string and whether KeepLatestOnly is
 * set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Wrappers;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Report service manager.
    /// </summary>
    internal class ReportServiceManager : ServiceManager<SeldeVan.Baf.ReportingService.ServiceContracts.IReportingService>, IReportServiceManager
    {
        /// <summary>
        /// Directory and file operations for the report file go through these injected wrappers,
        /// while Path.Combine and Environment.GetFolderPath are still called directly.
        /// </summary>
        private readonly IPathWrapper pathWrapper;
        private readonly IDirectoryWrapper directoryWrapper;
        private readonly IFileWrapper fileWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportServiceManager"/> class.
        /// </summary>
        /// <param name="factory">The service factory.</param>
        public ReportServiceManager(IServiceFactory factory, IPathWrapper pathWrapper, IDirectoryWrapper directoryWrapper, IFileWrapper fileWrapper)
            : base(factory, BindingType.BasicHttp)
        {
            this.pathWrapper = pathWrapper;
            this.directoryWrapper = directoryWrapper;
            this.fileWrapper = fileWrapper;
        }

        /// <summary>
        /// Sends Report .
        /// </summary>
        /// <param name="updateReport">update report.</param>
        public void SendApciDbUpdateReport(IUpdateReport updateReport)
        {
            try
            {
                // The try/finally pairs the entered trace with the leaving trace even when writing
                // or enqueueing throws; exceptions are not caught here and reach the caller.
                Tracer.TraceVerboseEntered();

                var appFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // The settings value may include subfolders, for example a value such as
                // Reports\x.xml places the file in a Reports subfolder of the common application
                // data folder, which is why the folder is taken from the combined path rather than
                // from appFolder.
                var reportFileName = Path.Combine(appFolder, Properties.Settings.Default.ApciDBUpdateReportFileName);

                var folder = this.pathWrapper.GetDirectoryName(reportFileName);
                // GetDirectoryName yields null for a root path, and the null check then skips
                // folder creation; otherwise the folder has to exist before the file can be
                // created in it.
                if (folder != null && !this.directoryWrapper.Exists(folder))
                {
                    this.directoryWrapper.CreateDirectory(folder);
                }

                // The using block disposes the file stream before the request is built, so the
                // file is closed and fully written when the reporting service is asked to attach
                // it.
                using (IFileStreamWrapper fileWrapper = this.fileWrapper.Create(reportFileName))
                {
                    updateReport.ApciDBUpdateReportSaveToStream(fileWrapper);
                }

                // KeepLatestOnly is true for this report type, and DeleteAfterAttach flags the
                // written file for removal once it has been attached.
                var request = new SeldeVan.Baf.ReportingService.DataContracts.SendReportRequest()
                {
                    ReportType = "ApciDBUpdateReport",
                    KeepLatestOnly = true,
                    Attachments = new List<SeldeVan.Baf.ReportingService.DataContracts.ReportAttachment>()
                    {
                        new SeldeVan.Baf.ReportingService.DataContracts.FileAttachment() { Path = reportFileName, SourceBusinessService = "R003", DeleteAfterAttach = true }
                    }
                };

                // The returned Id and Result are only traced; nothing about the outcome is
                // returned to the caller.
                var response = Service.Proxy.EnqueueReport(request);
                Tracer.TraceVerbose("Report {0} {1}", response.Id, response.Result);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Sends ReportApciUpdateResult.
        /// </summary>
        /// <param name="updateReport">update report.</param>
        public void SendReportApciUpdateResult(IUpdateReport updateReport)
        {
            try
            {
                Tracer.TraceVerboseEntered();

                var appFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                var reportFileName = Path.Combine(appFolder, Properties.Settings.Default.ReportApciUpdateResultFileName);

                var folder = this.pathWrapper.GetDirectoryName(reportFileName);
                if (folder != null && !this.directoryWrapper.Exists(folder))
                {
                    this.directoryWrapper.CreateDirectory(folder);
                }

                using (IFileStreamWrapper fileWrapper = this.fileWrapper.Create(reportFileName))
                {
                    // Same steps as SendApciDbUpdateReport, but with its own file name setting and
                    // the report's result serializer.
                    updateReport.SaveReportApciUpdateResultToStream(fileWrapper);
                }

                // KeepLatestOnly is not set here, so this request keeps that property's default
                // value.
                var request = new SeldeVan.Baf.ReportingService.DataContracts.SendReportRequest()
                {
                    ReportType = "ReportApciUpdateResult",
                    Attachments = new List<SeldeVan.Baf.ReportingService.DataContracts.ReportAttachment>()
                    {
                        new SeldeVan.Baf.ReportingService.DataContracts.FileAttachment() { Path = reportFileName, SourceBusinessService = "R003", DeleteAfterAttach = true }
                    }
                };

                var response = Service.Proxy.EnqueueReport(request);
                Tracer.TraceVerbose("Report {0} {1}", response.Id, response.Result);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
