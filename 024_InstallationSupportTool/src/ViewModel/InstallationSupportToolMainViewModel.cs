/*
 * Builds two plugin views at runtime from assemblies named in application settings and exposes
 * them as bindable properties. Each Load method reads a path and a type name from settings and
 * gets the type through AssemblyManager. It then constructs the view with the admin flag and
 * raises PropertyChanged so bound content updates. The window title also comes from here, built
 * from the running assembly's version.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using InstallationSupportTool.Managers;
using InstallationSupportTool.Properties;

namespace InstallationSupportTool.ViewModel
{
    public class InstallationSupportToolMainViewModel : INotifyPropertyChanged
    {
        #region Members

        private UserControl _installationCheck;
        private UserControl _ttRemoval;

        #endregion

        #region Properties

        public string Title => $@"{" [TEST MODE] "}{"Installation Support Tool Version "}{Assembly.GetExecutingAssembly().GetName().Version}{" [TEST MODE] "}";

        public UserControl InstallationCheck
        {
            get
            {
                return _installationCheck;
            }
            set
            {
                // Assigning the same view again raises no notification.
                if (_installationCheck == value) return;
                _installationCheck = value;
                OnPropertyChanged();
            }
        }

        public UserControl TTRemoval
        {
            get
            {
                return _ttRemoval;
            }
            set
            {
                if (_ttRemoval == value) return;
                _ttRemoval = value;
                OnPropertyChanged();
            }
        }
        
        #endregion

        #region Methods

        public void LoadInstallationCheck(bool isAdmin)
        {
            InstallationCheck = onViewLoad(Settings.Default.InstallationCheckPath, Settings.Default.InstallationCheckView, isAdmin); // isAdmin is passed to the object constructor
        }

        public void LoadTTRemoval(bool isAdmin)
        {
            TTRemoval = onViewLoad(Settings.Default.TTRemovalPath, Settings.Default.TTRemovalView, isAdmin);
            TTRemoval.Tag = isAdmin;
        }
        /// <summary>
        /// Both callers pass a boxed bool, so the tag is never null and the one-argument
        /// constructor is used. The type therefore needs a constructor accepting a bool, and the
        /// created object must be a UserControl.
        /// </summary>
        private UserControl onViewLoad(string path, string name, object tag)
        {
            UserControl view = null;
            AssemblyManager assemblyManager = new AssemblyManager();
            Type type = assemblyManager.LoadType(path, name);
            if (tag != null) 
                view = Activator.CreateInstance(type, tag) as UserControl;
            else 
                view = Activator.CreateInstance(type) as UserControl;

            view.Tag = tag;
            return view;
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
