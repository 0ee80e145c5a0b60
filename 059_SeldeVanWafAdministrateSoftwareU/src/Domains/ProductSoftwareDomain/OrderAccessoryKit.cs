/*
 * Holds an accessory kit order: the kit number the user types, the nodes the kit touches and a
 * separate list of nodes needing new hardware. Through IOrderable it reports the fixed Kit
 * operation and a single KitNo parameter taken from the trimmed kit number. A kit number that is
 * not blank counts as both filled and valid.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class OrderAccessoryKit : ObservableObject, IOrderable
    {
        private string _kitNumber;
        private ObservableCollection<Node> _nodes;
        private ObservableCollection<Node> _nodesRequiringNewHardware = new ObservableCollection<Node>();

        public OrderAccessoryKit()
        {
            Nodes = new ObservableCollection<Node>();
            NodesRequiringNewHardware = new ObservableCollection<Node>();
        }

        /// <summary>
        /// Reads return the value trimmed, but the setter compares and stores the raw text, so "
        /// K1" and "K1" count as different values and both raise a change.
        /// </summary>
        public string KitNumber
        {
            get
            {
                if (!string.IsNullOrEmpty(_kitNumber))
                {
                    return _kitNumber.Trim();
                }

                return _kitNumber;
            }

            set
            {
                if (_kitNumber == value)
                {
                    return;
                }

                _kitNumber = value;
                RaisePropertyChanged(() => KitNumber);
            }
        }

        public ObservableCollection<Node> NodesRequiringNewHardware
        {
            get
            {
                return _nodesRequiringNewHardware;
            }

            set
            {
                if (_nodesRequiringNewHardware == value)
                {
                    return;
                }

                _nodesRequiringNewHardware = value;
                RaisePropertyChanged(() => NodesRequiringNewHardware);
            }
        }

        public string JobId { get; set; }

        public Operation Operation
        {
            get { return Operation.Kit; }
        }

        /// <summary>
        /// Built anew on each read from the trimmed KitNumber, so it always reflects the current
        /// input.
        /// </summary>
        public List<KeyValuePair<OperationParameter, string>> OperationParameters
        {
            get
            {
                return new List<KeyValuePair<OperationParameter, string>>
                           {
                               new KeyValuePair<OperationParameter, string>(OperationParameter.KitNo, KitNumber),
                           };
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
                if (_nodes == value)
                {
                    return;
                }

                _nodes = value;
                RaisePropertyChanged(() => Nodes);
            }
        }

        public bool IsValid()
        {
            return IsFilled();
        }

        /// <summary>
        /// Uses the trimmed value: "  " trims to an empty string, so a whitespace-only entry is not
        /// filled and therefore not valid.
        /// </summary>
        public bool IsFilled()
        {
            return !string.IsNullOrEmpty(KitNumber);
        }

        /// <summary>
        /// The final raise notifies listeners even when KitNumber was already empty and the setter
        /// returned without raising. Nodes is emptied in place, and NodesRequiringNewHardware is
        /// left as it is.
        /// </summary>
        public void Clear()
        {
            KitNumber = string.Empty;
            JobId = string.Empty;
            Nodes.Clear();
            OperationParameters.Clear();
            RaisePropertyChanged(() => KitNumber);
        }
    }
}
