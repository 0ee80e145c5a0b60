/*
 * Holds a work order number and user note, taken unchecked and settable afterwards.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain {
    public class WorkOrder {
        public WorkOrder(string workOrderNumber, string userNote) {
            WorkOrderNumber = workOrderNumber;
            UserNote = userNote;
        }

        public string WorkOrderNumber { get; set; }
        public string UserNote { get; set; }
    }
}
