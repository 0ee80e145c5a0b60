/*
 * Defines the AutoMapper maps that turn a transferable report and its attachment into a transfer
 * report request. The report map converts its attachment through the attachment map via the
 * mapping context, so both maps must be in one configuration.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Configuration.Profiles
{
	using System.Globalization;
	using AutoMapper;
	using SeldeVan.Baf.TransferReportService.DataContracts;
	using SeldeVan.Baf.Utility.ServiceContracts.ReportServices;

	/// <summary>
	/// Class to contain the Automappers from
	/// ServiceContracts.SharedMedia.ReportService to
	/// TransferReportService.
	/// </summary>
	public class ServiceContractsReportServiceToTransferReportService : Profile
	{
		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ServiceContractsReportServiceToTransferReportService"/> class.
		/// </summary>
		public ServiceContractsReportServiceToTransferReportService()
		{
			// Attachment bytes become a Base64 string; for example, bytes 0x01 0x02 0x03 map to
			// "AQID".
			this.CreateMap<TransferableAttachment, ReportAttachment>()
				.ForMember(destination => destination.Content, o => o.MapFrom(source => System.Convert.ToBase64String(source.Content)))
				;
			// Caller is always the fixed text "TechTool". CreateDate uses the invariant culture
			// with five fractional-second digits and the offset, so the text does not vary with
			// the machine's culture. Attachments always holds exactly one element, mapped from the
			// report's Attachment.
			this.CreateMap<ITransferableReport, TransferReportRequest>()
				.ForMember(destination => destination.Caller, o => o.MapFrom(source => "TechTool"))
				.ForMember(destination => destination.CallerVersion, o => o.MapFrom(source => source.SystemVersion))
				.ForMember(destination => destination.TransactionID, o => o.MapFrom(source => source.Id))
				.ForMember(destination => destination.TechToolName, o => o.MapFrom(source => source.SystemName))
				.ForMember(destination => destination.CreateDate, o => o.MapFrom(source => source.CreatedDate.ToString("yyyy-MM-ddTHH:mm:ss.fffffzzz", CultureInfo.InvariantCulture)))
				.ForMember(destination => destination.Attachments, o => o.MapFrom((report, request, result, context) => new ReportAttachment[]
				{
					context.Mapper.Map<TransferableAttachment, ReportAttachment>(report.Attachment)
				}))
				;
		}
	}
}
