/*
 * An empty reply contract with no fields; only its type is carried.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.LoggingService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan/Baf/LoggingService")]
    public class LogEntryResponse
    {
    }
}
