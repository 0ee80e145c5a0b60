using System.ComponentModel;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    /// <summary>
    /// Generic interface used to abstract property change notification
    /// </summary>
    public interface IManager
    {
        event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method for raising property changed notification
        /// </summary>
        /// <param name="propertyName"></param>
        void RaisePropertyChanged(string propertyName);
    }
}
