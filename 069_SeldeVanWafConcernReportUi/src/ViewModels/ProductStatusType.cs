/*
 * Status categories for the reported product. Unknown has value zero and is the default.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.ViewModels
{
    public enum ProductStatusType
    {
        Unknown,
        GeneralQuestionFeedback,
        ScheduledWorkshopVisit,
        UnscheduledWorkshopVisit,
        ProductStopped
    }
}
