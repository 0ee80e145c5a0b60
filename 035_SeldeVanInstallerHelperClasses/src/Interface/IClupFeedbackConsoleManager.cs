namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IClupFeedbackConsoleManager : IManager
    {
    }
}
