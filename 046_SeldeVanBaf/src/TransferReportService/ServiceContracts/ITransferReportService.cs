namespace SeldeVan.Baf.TransferReportService.ServiceContracts
{
	using System.ServiceModel;

	using SeldeVan.Baf.TransferReportService.DataContracts;

	/// <summary>
	/// Specify ITransferReportService interface
	/// </summary>
	[ServiceContract(Namespace = "http://torronix.com/NAMS/Services/Feedback/Transfer/V2")]
	public interface ITransferReportService
	{
		/// <summary>
		/// Operation TransferReport
		/// </summary>
		/// <param name="reportType">Report content of transfer report.</param>
		/// <returns>Transfer report service response.</returns>
		[OperationContract(Name = "TransferReport",
			Action = "http://torronix.com/NAMS/Services/Feedback/Transfer/V2")]
		TransferReportResponse TransferReport(
			TransferReportRequestMessage reportType);
	}
}
