namespace SeldeVan.Baf.ReportingService.ServiceContracts
{
	using System.ServiceModel;
	using SeldeVan.Baf.ReportingService.DataContracts;

	/// <summary>
	/// Define service contract for reporting service
	/// </summary>
	[ServiceContract(Namespace = "http://SeldeVan/Baf/ReportingService")]
	public interface IReportingService
	{
		/// <summary>
		/// Send report
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>send report response</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/ReportingService/SendReport")]
		SendReportResponse SendReport(SendReportRequest request);

		/// <summary>
		/// Enqueue report
		/// </summary>
		/// <param name="request">request</param>
		/// <returns>send report response</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/ReportingService/EnqueueReport")]
		SendReportResponse EnqueueReport(SendReportRequest request);

		/// <summary>
		/// Try sending queued reports
		/// </summary>
		[OperationContract(Action = "http://SeldeVan/Baf/ReportingService/TrySendingQueuedReports")]
		void TrySendingQueuedReports();

		/// <summary>
		/// Get all sent item status
		/// </summary>
		/// <returns>report status response</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/ReportingService/GetAllSentItemsStatus")]
		ReportStatusResponse GetAllSentItemsStatus();

		/// <summary>
		/// Get all pending item status
		/// </summary>
		/// <returns>report status response</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/ReportingService/GetAllPendingItemsStatus")]
		ReportStatusResponse GetAllPendingItemsStatus();
	}
}
