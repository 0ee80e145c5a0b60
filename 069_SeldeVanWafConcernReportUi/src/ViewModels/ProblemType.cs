/*
 * Categories a technician can choose for a reported problem. Unknown comes first, so it has value
 * zero and is the default.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.ViewModels
{
    public enum ProblemType
    {
        Unknown,
        InformationMissing,
        InformationError,
        ImageMissing,
        OperationMissing,
        OperationError,
        Translation,
        JobCard,
        ApplicationRelated,
        ImprovementSuggestion,
        Other
    }
}
