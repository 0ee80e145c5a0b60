/*
 * An operation step that adds the routine's response text to the base step data.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    internal class RoutineOperationStepInformation : OperationStepInformation
    {
        public string Response { get; set; }
    }
}
