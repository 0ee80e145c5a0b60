/*
 * Holds a software order where the user picks one operation from an allowed list and marks nodes
 * as chosen among the available nodes. The chosen, distinct nodes with an id form the order's
 * nodes, and their count together with the operation decides validity. AvailableOperations must be
 * filled before Operation is set, because the setter rejects any operation not in that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Linq;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Specifications;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class OrderSoftware : ObservableObject, IOrderable
    {
        private Operation operation;
        private ObservableCollection<Operation> availableOperations;
        private ObservableCollection<Node> availableNodes;


        public OrderSoftware()
        {
            AvailableOperations = new ObservableCollection<Operation>();
            AvailableNodes = new ObservableCollection<Node>();
        }

        public string JobId { get; set; }

        public Operation Operation
        {
            get
            {
                return operation;
            }

            // Throws InvalidOperationException for an operation missing from AvailableOperations,
            // even when it equals the current one.
            set
            {
                if (!AvailableOperations.Contains(value))
                {
                    throw new InvalidOperationException("The operation needs to be contained by AvailableOperations.");
                }

                if (operation == value)
                {
                    return;
                }

                operation = value;
                RaisePropertyChanged(() => Operation);
            }
        }

        public ObservableCollection<Operation> AvailableOperations
        {
            get
            {
                return availableOperations;
            }

            set
            {
                if (availableOperations == value)
                {
                    return;
                }

                availableOperations = value;
                RaisePropertyChanged(() => AvailableOperations);
            }
        }

        public List<KeyValuePair<OperationParameter, string>> OperationParameters
        {
            get { return new List<KeyValuePair<OperationParameter, string>>(); }
        }

        public ObservableCollection<Node> Nodes
        {
            get
            {
                // Recomputed on each read: null entries, nodes with a null NodeId and nodes not
                // marked IsChosen are dropped, then duplicates are removed by Distinct.
                return AvailableNodes.Where(n => n != null && n.NodeId != null && n.IsChosen).Distinct().AsObservableCollection();
            }
        }

        public ObservableCollection<Node> AvailableNodes
        {
            get
            {
                return availableNodes;
            }

            set
            {
                if (availableNodes == value)
                {
                    return;
                }

                // A change of NoOfAvailableNodes is announced only here, when the collection is
                // replaced; adding to or removing from the existing collection raises no change
                // for it.
                availableNodes = value;
                RaisePropertyChanged(() => AvailableNodes);
                RaisePropertyChanged(() => NoOfAvailableNodes);
            }
        }

        public int NoOfAvailableNodes
        {
            get
            {
                return AvailableNodes.Count();
            }
        }

        public bool IsValid()
        {
            // Update, Refresh and Replace need one to three chosen nodes; for example, four chosen
            // nodes with Update give false. Replace must also satisfy
            // ValidReplaceOrderSpecification. ForceVDA needs at least one node, and any other
            // operation, including Unknown, is never valid.
            switch (Operation)
            {
                case Operation.Update:
                case Operation.Refresh:
                case Operation.Replace:
                    if ((Nodes.Count < 1) || Nodes.Count > 3)
                    {
                        return false;
                    }
                    return Operation != Operation.Replace || new ValidReplaceOrderSpecification().IsSatisfiedBy(this);

                case Operation.ForceVDA:
                    if (Nodes.Count > 0)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        public bool IsFilled()
        {
            return Operation != Operation.Unknown && Nodes.Count > 0;
        }

        public void Clear()
        {
            if (AvailableOperations != null)
            {
                AvailableOperations.Clear();
            }

            if (AvailableNodes != null)
            {
                AvailableNodes.Clear();
            }

            // The backing field is reset directly because the setter would throw:
            // AvailableOperations has just been emptied, so no operation is in it.
            if (operation != Operation.Unknown)
            {
                operation = Operation.Unknown;
                RaisePropertyChanged(() => Operation);
            }
        }
    }
}
