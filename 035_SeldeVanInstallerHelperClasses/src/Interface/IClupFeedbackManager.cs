namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IClupFeedbackManager : IManager
    {
    }
}
