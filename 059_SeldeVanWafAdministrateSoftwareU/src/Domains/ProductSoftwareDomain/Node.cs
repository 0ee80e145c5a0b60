/*
 * Observable control unit within a campaign, identified by its NodeId. It carries its lock, its
 * main hardware part item and sub hardware parts, and the selection flags the view binds to.
 * Derived properties such as ShowHardwareCombobox and IsLocked are recomputed on read, and the
 * setters of their source fields raise their notifications. The hardware selection flags do not
 * update themselves: OnHardwareSelectionChanged has to be called after a NewValue of the main part
 * or of a sub part, or IsChosen, has changed.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class Node : ObservableObject, IEquatable<Node>
    {
        private bool isHardwareSelected;
        private bool isChosen;
        private NodeId nodeId;
        private NodeLock _lock;
        private string description;
        private string multiNodeEcuPartNumber;
        private IHardwarePartItem hardwarepartNumber;
        /// <summary>
        /// Starts as an empty collection so HasSubHardware and OnHardwareSelectionChanged can
        /// enumerate it without a null check. This holds only while the SubHardwareParts setter is
        /// not given null.
        /// </summary>
        private ObservableCollection<HardwarePartNumberItem> subHardwareParts = new ObservableCollection<HardwarePartNumberItem>();
        private bool expandedNode;
        private bool isSubHardwareReplacementSelected;
        private bool requiresSerialNumber;

        public Node()
        {
            // Ensures HardwarePartNumber is non-null from construction, because
            // IsSerialNumberValid and OnHardwareSelectionChanged dereference it.
            hardwarepartNumber = new HardwarePartNumberItem();
        }

        /// <summary>
        /// Built by GetHardwares on every read and never announced by a change notification.
        /// </summary>
        public ObservableCollection<IHardwarePartItem> AllAvailableHardwares => this.GetHardwares();

        public bool ExpandedNode
        {
            get { return expandedNode; }
            set
            {
                if (expandedNode == value)
                {
                    return;
                }
                expandedNode = value;
                this.RaisePropertyChanged(() => ExpandedNode);
                // ShowHardwareCombobox depends on expandedNode, so it is raised here too.
                this.RaisePropertyChanged(() => ShowHardwareCombobox);
            }
        }

        /// <summary>
        /// True when the node is expanded or chosen. Both the ExpandedNode and IsChosen setters
        /// announce it.
        /// </summary>
        public bool ShowHardwareCombobox => expandedNode || isChosen;

        public NodeId NodeId
        {
            get { return nodeId; }
            set
            {
                // Reference check only. A new NodeId equal in value still replaces the old one and
                // notifies.
                if (ReferenceEquals(nodeId, value))
                {
                    return;
                }
                nodeId = value;
                this.RaisePropertyChanged(() => this.NodeId);
            }
        }

        public bool IsHardwareSelected
        {
            get { return isHardwareSelected; }
            set
            {
                if (isHardwareSelected == value)
                {
                    return;
                }
                isHardwareSelected = value;
                this.RaisePropertyChanged(() => this.IsHardwareSelected);
            }
        }

        public bool IsChosen
        {
            get { return isChosen; }
            set
            {
                if (isChosen == value)
                {
                    return;
                }
                isChosen = value;
                RaisePropertyChanged(() => this.IsChosen);
                // Both ShowHardwareCombobox and IsSubHardwareSelectionTextVisible read isChosen,
                // so they are re-announced. IsHardwareSelected is not recomputed here; that
                // happens only in OnHardwareSelectionChanged.
                RaisePropertyChanged(() => this.ShowHardwareCombobox);
                RaisePropertyChanged(() => this.IsSubHardwareSelectionTextVisible);
            }
        }

        public bool IsLocked
        {
            // Locked exactly when a Lock object is present. The Lock setter raises this property,
            // and Campaign.IsLocked reads it.
            get { return Lock != null; }
        }

        /// <summary>
        /// Plain properties without change notification.
        /// </summary>
        public bool HasToBeRemoved { get; set; }

        public bool IsAndroidNode { get; set; }

        public NodeLock Lock
        {
            get { return _lock; }
            set
            {
                if (_lock == value)
                {
                    return;
                }
                _lock = value;
                this.RaisePropertyChanged(() => this.Lock);
                RaisePropertyChanged(() => this.IsLocked);
            }
        }

        /// <summary>
        /// Node is considered to be of multiple ECU if this property contains value
        /// </summary>
        public bool IsMultiNodeEcuPartNumber
        {
            get
            {
                // Any non-empty MultiNodeEcuPartNumber makes this true. Its setter does not
                // announce this property.
                return !string.IsNullOrEmpty(multiNodeEcuPartNumber);
            }
        }

        public string MultiNodeEcuPartNumber
        {
            get
            {
                return multiNodeEcuPartNumber;
            }
            set
            {
                if (multiNodeEcuPartNumber == value)
                {
                    return;
                }
                multiNodeEcuPartNumber = value;
                RaisePropertyChanged(() => this.MultiNodeEcuPartNumber);
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                if (description == value)
                {
                    return;
                }
                description = value;
                RaisePropertyChanged(() => this.Description);
            }
        }

        public IHardwarePartItem HardwarePartNumber
        {
            get
            {
                return hardwarepartNumber;
            }
            set
            {
                if(ReferenceEquals(hardwarepartNumber, value)) 
                {
                    return;
                }
                hardwarepartNumber = value;
                this.RaisePropertyChanged(() => this.HardwarePartNumber);
            }
        }

        /// <summary>
        /// Valid when SerialNo is exactly eight characters and all are decimal digits. "01234567"
        /// passes, while "1234567" and "0123456A" fail. char.IsDigit also accepts Unicode decimal
        /// digits outside 0–9. The check throws if HardwarePartNumber has been set to null.
        /// </summary>
        public bool IsSerialNumberValid => !string.IsNullOrEmpty(HardwarePartNumber.SerialNo)
               && HardwarePartNumber.SerialNo.Length == 8
               && HardwarePartNumber.SerialNo.All(char.IsDigit);

        public bool RequiresSerialNumber
        {
            get { return requiresSerialNumber; }
            set
            {
                if (value == requiresSerialNumber)
                {
                    return;
                }
                requiresSerialNumber = value;
                this.RaisePropertyChanged(() => this.RequiresSerialNumber);
                // ShowSerialNumberField mirrors requiresSerialNumber, so it is announced alongside
                // it.
                this.RaisePropertyChanged(() => this.ShowSerialNumberField);
            }
        }

        public bool ShowSerialNumberField => requiresSerialNumber;

        /// <summary>
        /// Evaluated on read and never announced. It throws if SubHardwareParts was set to null.
        /// </summary>
        public bool HasSubHardware => subHardwareParts.Any();

        public ObservableCollection<HardwarePartNumberItem> SubHardwareParts
        {
            get { return subHardwareParts; }
            set
            {
                if (ReferenceEquals(subHardwareParts, value))
                {
                    return;
                }
                subHardwareParts = value;
                RaisePropertyChanged(() => this.SubHardwareParts);
            }
        }

        /// <summary>
        /// Adds to whichever collection is current and then re-announces the property even though
        /// the instance is unchanged, so bindings that read SubHardwareParts re-evaluate.
        /// </summary>
        public void AddSubHardwareParts(HardwarePartNumberItem subHardware)
        {
            subHardwareParts.Add(subHardware);
            RaisePropertyChanged(() => this.SubHardwareParts);
        }

        /// <summary>
        /// isSubHardwareReplacementSelected is refreshed only by OnHardwareSelectionChanged, so
        /// this stays stale until that method runs.
        /// </summary>
        public bool IsSubHardwareSelectionTextVisible => isChosen && isSubHardwareReplacementSelected;

        public string NodeTemplateId { get; set; }

        public bool Equals(Node other)
        {
            if (other == null)
            {
                return false;
            }
            // Nodes compare by NodeId through object.Equals, which dispatches to the NodeId's own
            // Equals. Two nodes that both have a null NodeId are equal.
            return ReferenceEquals(this, other) || object.Equals(other.NodeId, NodeId);
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="n1">The n1.</param>
        /// <param name="n2">The n2.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(Node n1, Node n2)
        {
            // The static object.Equals handles nulls, then calls the Equals(object) override.
            return Equals(n1, n2);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="n1">The n1.</param>
        /// <param name="n2">The n2.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(Node n1, Node n2)
        {
            return !(n1 == n2);
        }

        public override string ToString()
        {
            // An empty string when no NodeId is set; otherwise the NodeId's own text.
            if (nodeId == null)
            {
                return string.Empty;
            }
            return NodeId.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Exact runtime type required, so subclass instances are never equal to a Node.
            return obj.GetType() == typeof(Node) && Equals((Node)obj);
        }

        public override int GetHashCode()
        {
            // Hashes only the NodeId, consistent with Equals. All nodes without a NodeId share
            // hash 0.
            var result = (nodeId != null ? nodeId.GetHashCode() : 0);
            return result;
        }

        public void OnHardwareSelectionChanged()
        {
            var isHardwareReplacementSelected = !string.IsNullOrEmpty(HardwarePartNumber.NewValue);
            // Stored in a field because IsSubHardwareSelectionTextVisible reads it later without
            // recomputing.
            this.isSubHardwareReplacementSelected = this.SubHardwareParts.Any(o => !string.IsNullOrEmpty(o.NewValue));
            // Worked case: IsChosen is true, the main NewValue is empty and one sub part has
            // NewValue "X". The sub part makes the condition true, so IsHardwareSelected becomes
            // true. With IsChosen false the result is false whatever the values are.
            if ((isHardwareReplacementSelected || isSubHardwareReplacementSelected) && IsChosen)
            {
                IsHardwareSelected = true;
            }
            else
            {
                IsHardwareSelected = false;
            }
            // Raised unconditionally, because isSubHardwareReplacementSelected is a plain field
            // with no setter of its own to announce the change.
            this.RaisePropertyChanged(() => this.IsSubHardwareSelectionTextVisible);
        }
    }
}
