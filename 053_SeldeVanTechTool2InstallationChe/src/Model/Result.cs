/*
 * Mutable outcome record holding a success flag, a message and a title.
 */
namespace SeldeVan.TechTool2.InstallationCheck.Model
{
    public class Result
    {
        public bool Success { get; set; }
        public string Message { get; set; }

        public string Title { get; set; }
    }
}
