/*
 * Observable update campaign with an id, a description, a kit number and the nodes it covers. Its
 * locked state is derived on demand from the nodes' locks rather than stored.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class Campaign : ObservableObject 
    {
        private string _id;
        private string _description;
        private ObservableCollection<Node> _nodes;
        private string _kitNo;

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id == value)
                {
                    return;
                }
                _id = value;
                this.RaisePropertyChanged(() => this.Id);
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description == value)
                {
                    return;
                }
                _description = value;
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        public ObservableCollection<Node> Nodes
        {
            get
            {
                return _nodes;
            }
            set
            {
                // Reference check only. Assigning a different collection with the same nodes still
                // notifies.
                if (ReferenceEquals(_nodes, value))
                {
                    return;
                }
                _nodes = value;                
                this.RaisePropertyChanged(() => this.Nodes);
            }
        }
        /// <summary>
        /// True when at least one non-null node has a lock. A null or empty Nodes gives false. No
        /// notification is raised for this property, so a view must re-read it after Nodes or a
        /// node's Lock changes.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return Nodes != null && Nodes.Any(n => n != null && n.IsLocked);
            }           
        }

        public string KitNo
        {
            get
            {
                return _kitNo;
            }
            set
            {
                if (_kitNo == value)
                {
                    return;
                }
                _kitNo = value;
                this.RaisePropertyChanged(() => this.KitNo);
            }
        }
    }
}
