// Stand-in for the outside assembly Torronix.NAMS.AC.Services.Interface: the WCF contracts of the central
// NAMS services (APCI data updates, ESW client configuration files, legacy ESW, product update), only the
// operations the suite calls (052, 063, 087, 088).
using System.ServiceModel;
using Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.Apci;

namespace Torronix.NAMS.AC.Services.Interface
{
    [ServiceContract(Namespace = Constants.Namespace)]
    [XmlSerializerFormat]
    public interface IApciService
    {
        [OperationContract]
        [FaultContract(typeof(DefaultFaultContract))]
        [FaultContract(typeof(CommErrorFaultContract))]
        [FaultContract(typeof(DataErrorFaultContract))]
        [FaultContract(typeof(ApciUnsupportedDBFaultContract))]
        [FaultContract(typeof(UnsupportedCallerVersionFaultContract))]
        ApciUpdateResponse ForceApciUpdate(ForceApciUpdateRequest request);

        [OperationContract]
        [FaultContract(typeof(DefaultFaultContract))]
        [FaultContract(typeof(CommErrorFaultContract))]
        [FaultContract(typeof(DataErrorFaultContract))]
        [FaultContract(typeof(ApciUnsupportedDBFaultContract))]
        [FaultContract(typeof(UnsupportedCallerVersionFaultContract))]
        ApciUpdateResponse GetApciUpdate(GetApciUpdateRequest request);

        [OperationContract]
        [FaultContract(typeof(DefaultFaultContract))]
        ReportApciUpdateResultResponse ReportApciUpdateResult(ReportApciUpdateResultRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    [XmlSerializerFormat]
    public interface IESWService
    {
        [OperationContract]
        [FaultContract(typeof(DefaultFaultContract))]
        ClientConfigFilesResponse GetClientConfigFiles(ClientConfigFilesRequest request);
    }

    /// <summary>The legacy ESW service; the suite only routes it through the message gateway.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface ILegacyESWService
    {
    }

    /// <summary>The product update service; the suite only routes it through the message gateway.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IProductUpdateService
    {
    }

    internal static class Constants
    {
        public const string Namespace = "http://torronix.com/NAMS/AC/Services";
    }
}
