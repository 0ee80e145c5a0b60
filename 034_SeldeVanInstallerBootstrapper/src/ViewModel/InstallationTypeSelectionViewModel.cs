/*
 * Shows the installation types that a selection manager supplies and keeps track of which one is
 * marked for install. Every displayed value is read live from the manager. Its PropertyChanged
 * names are turned into this view model's own notifications. Each read of InstallationTypes wraps
 * the manager's list in a new collection and subscribes to every item in it. When an item switches
 * to Install, it becomes SelectedPackage.
 */
using GalaSoft.MvvmLight;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.Bootstrapper.Model;

namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    public class InstallationTypeSelectionViewModel : ViewModelBase
    {
        #region Fields

        private readonly IInstallationTypeSelectionManager installationTypeSelectionManager;

        /// <summary>
        /// Backs SelectedPackage, which is the item marked for installation. It is kept apart from
        /// the list highlight held in the next field.
        /// </summary>
        private IInstallationType selectedType;

        /// <summary>
        /// Backs SelectedListItem, which is the item currently highlighted in the list. It can
        /// differ from the package chosen for install.
        /// </summary>
        private IInstallationType selected;

        #endregion

        public InstallationTypeSelectionViewModel(IInstallationTypeSelectionManager installationTypeSelectionManager)
        {
            // Default verb for the view. OnInstallationTypeSelectionManagerPropertyChanged
            // replaces it with "Upgrading " when the manager reports UpgradeDetected.
            Action = "Installing ";
            this.installationTypeSelectionManager = installationTypeSelectionManager;
            // The handler relays the manager's change notifications, so the bound view refreshes
            // whenever the manager's data changes.
            this.installationTypeSelectionManager.PropertyChanged += this.OnInstallationTypeSelectionManagerPropertyChanged;
        }

        #region Properties

        public string InstallationType
        {
            get
            {
                return "Tech Tool";
            }
        }
        public string Action { get; set; }

        public string UserType
        {
            get
            {
                return this.installationTypeSelectionManager.UserType;
            }
        }

        public string SpaceAvailable
        {
            get
            {
                // Appends the unit to the manager's figure as text, e.g. a TotalDiskSpace of 120
                // gives "120 GB".
                return this.installationTypeSelectionManager.TotalDiskSpace + " GB";
            }
        }

        public IInstallationType SelectedPackage
        {
            get
            {
                return this.selectedType;
            }
            set
            {
                // Skips the notification when the same item is assigned again. The handler at the
                // end of the file depends on this when it reassigns the first installed item.
                if (this.selectedType != value)
                {
                    this.selectedType = value;
                    this.RaisePropertyChanged("SelectedPackage");
                }
            }
        }

        public IInstallationType SelectedListItem
        {
            get
            {
                return this.selected;
            }
            set
            {
                if (this.selected != value)
                {
                    this.selected = value;
                    // Only an enabled item that is not yet marked gets its Install flag set by
                    // highlighting it. A disabled item, an already marked item, or null changes
                    // nothing beyond the stored highlight.
                    if (this.selected != null && !this.selected.Install && this.selected.Enable)
                    {
                        this.selected.Install = true;
                        // Raises SelectedPackage rather than SelectedListItem, so bindings re-read
                        // the install selection after the item's flag changed.
                        this.RaisePropertyChanged("SelectedPackage");
                    }
                }
            }
        }

        public ObservableCollection<IInstallationType> InstallationTypes
        {
            get
            {
                // A null list from the manager yields an empty collection, so bindings never
                // receive null.
                if (this.installationTypeSelectionManager.InstallationTypes != null)
                {
                    // Builds a fresh copy on every read. Each copy's items are subscribed through
                    // Subscribe before it is returned.
                    var retry = new ObservableCollection<IInstallationType>(this.installationTypeSelectionManager.InstallationTypes);
                    this.Subscribe(retry);
                    return retry;
                }
                return new ObservableCollection<IInstallationType>();
            }
        }

        #endregion

        #region Methods


        public void CollectionItemChanged(object sender, PropertyChangedEventArgs name)
        {
            // Only the concrete InstallationType is handled. This matches the items that Subscribe
            // attached to.
            var selectedPackage = sender as InstallationType;
            if (selectedPackage != null && selectedPackage.Install)
            {
                this.SelectedPackage = selectedPackage;
            }
        }

        private void Subscribe(IEnumerable<IInstallationType> installationPackages)
        {
            // OfType drops any item that is not the concrete class. ToList materialises the
            // sequence so that ForEach can attach CollectionItemChanged to each one.
            installationPackages.OfType<InstallationType>().ToList().ForEach(installationPackage => installationPackage.PropertyChanged += this.CollectionItemChanged);
        }

        private void OnInstallationTypeSelectionManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Install":
                    this.RaisePropertyChanged("InstallationTypes");
                    this.RaisePropertyChanged("SelectedPackage");
                    this.RaisePropertyChanged("TotalInstallSizeString");
                    // Reads InstallationTypes again, which builds a fresh subscribed copy. The
                    // first item flagged Install becomes SelectedPackage, or null if none is
                    // flagged.
                    this.SelectedPackage = this.InstallationTypes.FirstOrDefault(x => x.Install);
                    break;
                case "UserType":
                    this.RaisePropertyChanged("UserType");
                    break;
                case "Packages":
                    this.RaisePropertyChanged("InstallationTypes");
                    this.RaisePropertyChanged("SelectedPackage");
                    break;
                case "CheckConsistencyFailed":
                    this.RaisePropertyChanged("MissingPackages");
                    break;
                case "UpgradeDetected":
                    Action = "Upgrading ";
                    RaisePropertyChanged("Action");
                    break;
            }
        }

        #endregion
    }
}
