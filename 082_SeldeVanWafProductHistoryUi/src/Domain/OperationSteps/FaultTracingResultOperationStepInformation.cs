/*
 * A fault tracing result step, holding a header and the result information as two plain strings.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    internal class FaultTracingResultOperationStepInformation : OperationStepInformation
    {
        public string ImpactLinkInfoHeader { get; set; }

        public string ResultInformation { get; set; }
    }
}
