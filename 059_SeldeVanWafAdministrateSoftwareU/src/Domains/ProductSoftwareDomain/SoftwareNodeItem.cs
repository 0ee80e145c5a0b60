/*
 * Wraps a single Node as an observable item, so a view can bind to it and see when the node is
 * replaced.
 */
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class SoftwareNodeItem : ObservableObject
    {
        private Node _node;

        public Node Node
        {
            get { return this._node; }
            set
            {
                // No notification is raised when Node's equality operator reports the new value
                // equal to the current one.
                if (this._node == value)
                {
                    return;
                }

                this._node = value;
                this.RaisePropertyChanged(() => this.Node);
            }
        }
    }
}
