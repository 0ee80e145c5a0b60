/*
 * Observable model of one affected control unit for data binding, holding a header text, a Node
 * and a collection of stored hardware part number items. Each setter ignores an assignment equal
 * to the current value and otherwise raises a change notification for its property, so bound views
 * refresh only on real changes.
 */
using System.Collections.ObjectModel;
using System.Linq;

using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    /// <summary>
    /// Represents the Control Unit that is affected with specified hardware.
    /// </summary>
    public class AffectedControlUnit : ObservableObject
    {
        private ObservableCollection<StoredHardwarePartNumberItem> affectedHardware;

        private string description;

        private Node _node;

        public string Header
        {
            get { return this.description; }

            set
            {
                // Header is backed by the description field. String == is ordinal, so a change of
                // letter case still counts as a change and raises a notification.
                if (this.description == value)
                {
                    return;
                }

                this.description = value;
                this.RaisePropertyChanged(() => this.Header);
            }
        }

        public Node Node
        {
            get { return this._node; }

            set
            {
                if (this._node == value)
                {
                    return;
                }

                this._node = value;
                this.RaisePropertyChanged(() => this.Node);
            }
        }

        /// <summary>
        /// Gets a value indicating whether there is any affected hardware.
        /// </summary>
        public bool HasAffectedHardware
        {
            get
            {
                // The value is computed on each read from the current collection. No setter raises
                // a notification under this property's name.
                return this.AffectedHardware.Any();
            }
        }

        /// <summary>
        /// The additional hardware, which belongs to the original hardware, the product software is used on.
        /// </summary>
        public ObservableCollection<StoredHardwarePartNumberItem> AffectedHardware
        {
            get { return this.affectedHardware; }

            set
            {
                // Only replacing the collection raises a notification here; adding or removing
                // items is reported by the ObservableCollection itself.
                if (this.affectedHardware == value)
                {
                    return;
                }

                this.affectedHardware = value;
                this.RaisePropertyChanged(() => this.AffectedHardware);
            }
        }
    }
}
