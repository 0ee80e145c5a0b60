// Stand-in for the outside assembly Torronix.NAMS.MessageObjects.ExternalSC: the NAMS fault contracts.
// A reply's fault payload is a DefaultFaultContractType; the client maps it onto the type of the same name
// without "Type" (DefaultFaultContract), which is why both live in this one assembly.
namespace Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts
{
    public enum CategoryType
    {
        ProgramError,
        CommunicationError,
        DataError
    }

    public class DefaultFaultContractType
    {
        public string Description { get; set; }
        public CategoryType Category { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMsg { get; set; }
    }

    public class DefaultFaultContract : DefaultFaultContractType { }

    public class CommErrorFaultContract : DefaultFaultContractType { }

    public class DataErrorFaultContract : DefaultFaultContractType { }

    public class ApciUnsupportedDBFaultContract : DefaultFaultContractType { }

    public class UnsupportedCallerVersionFaultContract : DefaultFaultContractType { }
}
