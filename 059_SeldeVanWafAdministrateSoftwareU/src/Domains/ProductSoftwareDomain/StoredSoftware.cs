/*
 * Holds a stored software entry's packages, split into used and unused collections, plus one
 * selected package, and raises change notifications for each of them. A three-state flag tracks
 * whether the unused packages are marked for reporting. Setting the flag to true or false pushes
 * that value to every unused package, while null changes none of them. Going the other way, any
 * change to the unused collection, and any ReportAsUnused change on a package added to it,
 * recomputes the flag. The flag becomes null when the packages disagree.
 */
using System.Collections.ObjectModel;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    using System;
    using System.Linq;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;

    public class StoredSoftware : ObservableObject
    {
        public StoredSoftware()
        {
            // Assigning through the private setter is what attaches the CollectionChanged handler
            // and runs the first flag check.
            UnusedPackages = new ObservableCollection<Package>();
            UsedPackages = new ObservableCollection<Package>();
        }

        private ObservableCollection<Package> _usedPackages;

        private ObservableCollection<Package> _unusedPackages;

        private Package _package;

        /// <summary>
        /// null means the unused packages are mixed. The false start value stays put while the list
        /// is empty, because CheckUnusedPackages returns early then.
        /// </summary>
        private bool? _areAllUnusedPackagesMarked = false;

        public bool? AreAllUnusedPackagesMarked
        {
            get { return _areAllUnusedPackagesMarked; }

            set 
            {
                if (_areAllUnusedPackagesMarked != value)
                {
                    _areAllUnusedPackagesMarked = value;

                    if (value != null)
                    {
                        foreach (Package unusedPackage in this.UnusedPackages) 
                        {
                            // If a package raises PropertyChanged for ReportAsUnused, each
                            // assignment reruns CheckUnusedPackages. The flag may briefly read
                            // null partway through the loop and settles on value after the last
                            // package.
                            unusedPackage.ReportAsUnused = value.Value;
                        }
                    }

                    this.RaisePropertyChanged(() => this.AreAllUnusedPackagesMarked);
                }
            }
        }

        public ObservableCollection<Package> UsedPackages
        {
            get { return _usedPackages; }

            private set
            {
                if (_usedPackages != value)
                {
                    _usedPackages = value;
                    this.RaisePropertyChanged(() => this.UsedPackages);
                }
            }
        }

        public ObservableCollection<Package> UnusedPackages
        {
            get { return _unusedPackages; }

            private set
            {
                if (_unusedPackages != value)
                {
                    _unusedPackages = value;
                    // Only items that arrive through an Add event get a ReportAsUnused handler.
                    // Items already inside the collection when it is assigned are not subscribed
                    // here.
                    _unusedPackages.CollectionChanged += (s, e) =>
                    { 
                        this.CheckUnusedPackages();

                        // Remove, Replace, Move and Reset events still recompute the flag above,
                        // but they subscribe nothing.
                        if (e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Add) return;

                        foreach (Package item in e.NewItems)
                        {
                            item.PropertyChanged += (ss, ee) =>
                            {
                                switch (ee.PropertyName)
                                {
                                    case nameof(item.ReportAsUnused):
                                        this.CheckUnusedPackages();
                                        break;
                                }
                            };
                        }
                    };

                    this.RaisePropertyChanged(() => this.UnusedPackages);
                    // Computes the flag for the items that the newly assigned collection already
                    // holds.
                    this.CheckUnusedPackages();
                }
            }
        }

        public Package Package
        {
            get { return _package; }

            set
            {
                if (_package != value)
                {
                    _package = value;
                    this.RaisePropertyChanged(() => this.Package);
                }
            }
        }

        private void CheckUnusedPackages()
        {
            bool? newAreAllUnusedPackagesMarked;
            if (this.UnusedPackages.Count == 0)
            {
                return;
            }

            // Each package's bool is compared as text, and more than one distinct string means a
            // mix. For example, True, False, True gives 2 distinct values, so the flag is null,
            // while True, True gives 1, so the flag is true.
            if (this.UnusedPackages.Select(u => u.ReportAsUnused.ToString(System.Globalization.CultureInfo.InvariantCulture)).Distinct().Count() > 1) 
            {
                newAreAllUnusedPackagesMarked = null;
            } 
            else 
            {
                newAreAllUnusedPackagesMarked = _unusedPackages[0].ReportAsUnused;
            }

            // Writes the backing field rather than the property, so the packages' marks are not
            // pushed back out.
            if (_areAllUnusedPackagesMarked != newAreAllUnusedPackagesMarked)
            {
                this._areAllUnusedPackagesMarked = newAreAllUnusedPackagesMarked;
                this.RaisePropertyChanged(() => this.AreAllUnusedPackagesMarked);
            }
        }

        public void ClearUsedPackages()
        {
            // Replaces the instance rather than clearing it, so listeners get a UsedPackages
            // property change.
            UsedPackages = new ObservableCollection<Package>();
        }

        public void RemoveUnusedPackages(System.Collections.Generic.IEnumerable<Package> packages)
        {
            // Except uses the default equality for Package and yields distinct items. The new
            // collection goes through the setter, which rewires the handler and recomputes the
            // flag.
            UnusedPackages = UnusedPackages.Except(packages).AsObservableCollection();
        }
    }
}
