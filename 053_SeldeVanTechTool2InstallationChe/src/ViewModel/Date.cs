/*
 * Holds one settable System.DateTime, which stays DateTime.MinValue until it is assigned.
 */
namespace SeldeVan.TechTool2.InstallationCheck.ViewModel
{
    public class Date
    {
        public System.DateTime d { get; set; }
    }
}
