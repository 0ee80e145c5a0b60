/*
 * Observable hardware part item for a node. It holds the current and replacement part values, a
 * caption, a serial number, sub hardware and the replacement choices offered for it.
 * Node.OnHardwareSelectionChanged reads NewValue to decide whether a replacement is selected.
 * HasReplacement applies the same test to this item alone.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class HardwarePartNumberItem : ObservableObject, IHardwarePartItem
    {
        private Node _node;
        private string newValue;
        private string oldValue;
        private string currentSerialNo;
        private string caption;
        private ObservableCollection<string> availableHardwareUpdates;
        private bool isRemoveAble;

        public Node Node
        {
            get { return _node; }
            set
            {
                // Uses Node's == operator, which compares by NodeId. Assigning a different Node
                // with an equal NodeId therefore keeps the old instance and raises nothing.
                if (_node == value)
                {
                    return;
                }
                _node = value;
                this.RaisePropertyChanged(() => this.Node);
            }
        }

        /// <summary>
        /// Plain property without change notification. Bindings do not see it replaced.
        /// </summary>
        public IList<IHardwarePartItem> SubHardwares { get; set; }

        public string NewValue
        {
            get
            {
                return newValue;
            }
            set
            {
                if (newValue == value)
                {
                    return;
                }
                newValue = value;
                this.RaisePropertyChanged(() => this.NewValue);
            }
        }

        public string OldValue
        {
            get
            {
                return oldValue;
            }
            set
            {
                if (oldValue == value)
                {
                    return;
                }
                oldValue = value;
                this.RaisePropertyChanged(() => this.OldValue);
            }
        }

        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                if (caption == value)
                {
                    return;
                }
                caption = value;
                this.RaisePropertyChanged(() => this.Caption);
            }
        }

        public string SerialNo
        {
            get
            {
                return currentSerialNo;
            }
            set
            {
                if (currentSerialNo == value)
                {
                    return;
                }
                currentSerialNo = value;
                this.RaisePropertyChanged(() => this.SerialNo);
            }
        }

        /// <summary>
        /// A replacement counts as chosen only when NewValue is neither null nor empty. Whitespace
        /// such as " " still counts.
        /// </summary>
        public bool HasReplacement()
        {
            return !string.IsNullOrEmpty(NewValue);
        }

        /// <summary>
        ///  Available hardware updates for the connected node hardwares
        /// </summary>
        public ObservableCollection<string> AvailableHardwareUpdates
        {
            get { return availableHardwareUpdates; }
            set
            {
                // Compares references, not contents. A new collection holding the same strings
                // still replaces the old one and notifies.
                if (ReferenceEquals(availableHardwareUpdates, value))
                {
                    return;
                }
                availableHardwareUpdates = value;
                this.RaisePropertyChanged(() => this.AvailableHardwareUpdates);
            }
        }

        /// <summary>
        /// Evaluated on every read and never announced. It throws NullReferenceException while
        /// AvailableHardwareUpdates is still null, which is its initial state.
        /// </summary>
        public bool HasAvailableUpdates => AvailableHardwareUpdates.Count > 0;

        /// <summary>
        /// Indicates if hardware replacement is possible or not
        /// </summary>
        public bool IsRemoveAble
        {
            get
            {
                return isRemoveAble;
            }
            set
            {
                if (isRemoveAble == value)
                {
                    return;
                }
                isRemoveAble = value;
                RaisePropertyChanged(() => this.IsRemoveAble);
            }
        }
    }
}
