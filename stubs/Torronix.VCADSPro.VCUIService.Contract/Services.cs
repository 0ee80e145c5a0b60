// Stand-in for the outside assembly Torronix.VCADSPro.VCUIService.Contract: the WCF contracts of the
// VCADS Pro UI service (job cards, session VSS history, engine labels). Only the operations the suite
// calls, shaped from its callers (069, 080, 082).
using System.ServiceModel;
using Torronix.VCADSPro.VCUIService.Contract.DataContract;

namespace Torronix.VCADSPro.VCUIService.Contract
{
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IVcadsJobcardService
    {
        [OperationContract] ExportJobcardResponse ExportJobcard(ExportJobcardRequest request);
        [OperationContract] ImportJobcardResponse ImportJobcard(ImportJobcardRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IVcadsSessionService
    {
        [OperationContract] GetVssHistoryResponse GetVssHistory(GetVssHistoryRequest request);
    }

    [ServiceContract(Namespace = Constants.Namespace)]
    public interface IVcadsEngineLabelService
    {
        [OperationContract] GetUnprintedEngineLabelsResponse GetUnprintedEngineLabels(GetUnprintedEngineLabelsRequest request);
        [OperationContract] PrintEngineLabelResponse PrintEngineLabel(PrintEngineLabelRequest request);
    }

    internal static class Constants
    {
        public const string Namespace = "http://torronix.com/VCADSPro/VCUIService";
    }
}
