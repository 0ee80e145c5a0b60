/*
 * Each value except Unavailable gets its own image in UpdateProgressStatusToImageConverter.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.ViewModels
{
    public enum UpdateProgressStatus
    {
        Unavailable,
        Running,
        Successful,
        PartiallySuccessful,
        Failed
    }
}
