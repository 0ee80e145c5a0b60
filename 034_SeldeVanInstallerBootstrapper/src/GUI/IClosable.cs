namespace SeldeVan.Installer.GUI
{
    /// <summary>
    /// A window a view model may close.
    /// </summary>
    public interface IClosable
    {
        void Close();
    }
}
