namespace InstallationSupportTool
{
    public partial class App
    {
    }
}
