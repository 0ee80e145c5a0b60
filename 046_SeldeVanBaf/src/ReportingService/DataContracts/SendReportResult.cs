namespace SeldeVan.Baf.ReportingService.DataContracts
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Send report result
	/// </summary>
	[DataContract(Namespace = "http://SeldeVan/Baf/ReportingService/DataContracts")]
	public enum SendReportResult
	{
		/// <summary>
		/// Sent to server
		/// </summary>
		[EnumMember]
		Sent,

		/// <summary>
		/// Queued
		/// </summary>
		[EnumMember]
		Queued,

		/// <summary>
		/// Failed to send
		/// </summary>
		[EnumMember]
		Failed
	}
}
