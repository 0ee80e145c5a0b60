using System.ServiceModel;
using SeldeVan.Baf.LoggingService.DataContracts;

namespace SeldeVan.Baf.LoggingService.ServiceContracts
{
    /// <summary>
    /// Contract for the <see cref="ILoggingService"/>
    /// </summary>
    [ServiceContract(Namespace = "http://SeldeVan/Baf/LoggingService")]
    public interface ILoggingService
    {
        /// <summary>
        /// Writes a log entry
        /// </summary>
        [OperationContract(Action = "http://SeldeVan/Baf/LoggingService/Write", Name = "Write")]
        LogEntryResponse Write(LogEntryRequest logEntryRequest);
    }
}
