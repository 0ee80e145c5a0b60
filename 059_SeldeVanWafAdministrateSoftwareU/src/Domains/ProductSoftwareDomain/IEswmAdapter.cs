using System;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Handlers;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	[Trace(Order = 1)]
	public interface IEswmAdapter : IAdapter, IDisposable
	{
		/// <summary>
		/// Percentage value of data that has been downloaded. This value can / should be polled at regular intervals when a software update is being downloaded and used to update the GUI.
		/// </summary>
		int DownloadPercentage { get; set; }

    float Bandwidth { get; set; }
    TimeSpan EstimatedTimeLeftToCompleteDownload { get; set; }
    float DownloadedFileSize { get; set; }
    float TotalFileSize { get; set; }

    event System.Action AfterStoredSoftwareReported;

		/// <summary>
		/// Get all product updates, locked or not, available for a product. 
		/// This call will clean up cache on submission.
		/// </summary>
		/// <param name="productResponse">Product returned from GetProduct</param>
		/// <returns>Product with possible updates, locked or free.</returns>
		[IsOnlineAndConnected(Order = 2)]
		Product GetProductUpdates(ChassisId chassisId, string vin, Product productResponse, bool forceUpdates = true);

		/// <summary>
		/// Downloads the software of a job.
		/// </summary>
		/// <param name="jobId">The job to download software for.</param>
		/// <param name="callbackAction">Called with the error, if any, when the download ends.</param>
		[IsOnlineAndConnected(Order = 2)]
		void DownloadSoftware(string jobId, Action<Error> callbackAction);

		void Cancel(params string[] jobId);

		[IsOnlineAndConnected(Order = 2)]
		void SendAllReports();

		[IsOnlineAndConnected(Order = 2)]
		OrderAccessoryKit GetKitInformation(string kitNumber, Product product);

		/// <summary>
		/// Gets information about what software has been downloaded/used for each node.
		/// This will be used for reporting to Torronix what engineer used which software
		/// for which operation.
		/// </summary>
		/// <returns>A <see cref="StoredSoftware">Software</see></returns>
		StoredSoftware GetStoredSoftware();

		[IsOnlineAndConnected(Order = 2)]
		SoftwareStatusResponse GetSoftwareStatus(IOrderable orderable, Product product);

    void CancelReportedAsUnused(StoredSoftware ss);
	}
}
