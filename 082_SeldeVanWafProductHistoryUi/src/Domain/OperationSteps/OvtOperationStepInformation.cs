/*
 * An operation step that adds only an OvtId string to the base step data.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps
{
    internal class OvtOperationStepInformation : OperationStepInformation
    {
        public string OvtId { get; set; }        
    }
}
