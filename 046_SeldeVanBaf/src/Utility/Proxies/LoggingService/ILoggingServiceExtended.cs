namespace SeldeVan.Baf.Utility.Proxies.LoggingService
{
	using System.CodeDom.Compiler;
	using System.ServiceModel;

	/// <summary>
	/// Service contract interface for LoggingService
	/// </summary>
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(Namespace = "http://SeldeVan/Baf/LoggingService",
		ConfigurationName = "SeldeVan.Baf.Utility.Proxies.LoggingService.ILoggingServiceExtended")]
	public interface ILoggingServiceExtended
	{
		/// <summary>
		/// Write operation.
		/// </summary>
		/// <param name="logEntryRequest">The log entry request.</param>
		/// <returns>Log entry response.</returns>
		[OperationContract(Action = "http://SeldeVan/Baf/LoggingService/Write",
			ReplyAction = "http://SeldeVan/Baf/LoggingService/ILoggingService/WriteResponse")]
		LogEntryResponse Write(LogEntryRequest logEntryRequest);
	}
}
