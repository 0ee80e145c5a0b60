using System.ComponentModel;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Base of the managers: property change notification (IManager).
    /// </summary>
    public abstract class ManagerBase : IManager, INotifyPropertyChanged
    {
        protected ManagerBase()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
