/*
 * Holds the identity, classification, connection state and diagnostic readings of one product as a
 * bindable object. Most setters store the value and then raise PropertyChanged, and several also
 * raise a dedicated event or refresh derived properties that read the same field. Instances are
 * created empty, from an identifier, from a classification, or by copying another product.
 * ReloadData later pushes another product's values through the setters so that listeners are told
 * of each change. Derived members such as IsEmptyProduct, IsProductIndividual, CentralData and the
 * validity checks are computed from the fields on each read, and IsSameProduct matches products by
 * chassis id, product id or VIN.
 */
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using System;
    using Events;
    using System.Collections.Generic;
    using System.Linq;
    using ProductService.Services;
    public class EswpsProduct : NotifyPropertyChanged, IEswpsProduct
    {
        /// <summary>
        /// Starts at -1, not zero, until a count is assigned; the setter passes every assigned
        /// value on to ActiveFaultCodesCountChanged.
        /// </summary>
        private int activeFaultcodesCount = -1;
        private ProductMismatch productMismatch;
        private bool isConnected;
        private bool isKeyOffDetected;
        /// <summary>
        /// Nullable, so a busy state that was never set stays distinct from false; ToString prints
        /// it as empty in that case.
        /// </summary>
        private bool? isBusy;
        private string productId;
        private string vin;
        /// <summary>
        /// Starts as an empty list, so CentralNodes and PhysicalNodes return empty lists for a new
        /// product; the setter and the copy constructor can still store null here, which those
        /// getters also handle.
        /// </summary>
        private IList<INode> logicalNodes = new List<INode>();
        private ChassisId chassisId;
        private string regNumber;
        private string serialNumber;
        private Company company;
        private ElectricalArchitecture electricalArchitecture;
        private ProductType productType;
        private ProductModel productModel;
        private WorkOrder workOrder;
        private bool isCurrentlySelected;
        /// <summary>
        /// Nullable timestamps where null means not recorded; CentralData and the two validity
        /// checks also treat the default DateTime (year 1) as not recorded.
        /// </summary>
        private DateTime? availableAt;
        private DateTime? selectedAt;
        private DateTime? centralDataRetrievedAt;
        private DateTime? reloadedAt;
        private DateTime? physicalDataRetrievedAt;
        /// <summary>
        /// Sticky flag: once IsConnected sets it true it stays true, see HasBeenConnected.
        /// </summary>
        private bool hasBeenConnected;
        private Adapter adapter;
        private string selectedBy;
        private ProductionType chassisProductionType;
        private string batteryVoltage;
        private string emissionLevel;
        private string transmissionType;
        private string engineType;
        private string mileage;
        private IList<ElectricalArchitecture> possibleArchitectures = new List<ElectricalArchitecture>();
        private IList<Company> possibleCompanies = new List<Company>();
        private InformationReliability informationReliability;
        public EswpsProduct()
        {
        }
        /// <summary>
        /// Takes only the four identifying values; classification, adapter and state stay at their
        /// defaults.
        /// </summary>
        public EswpsProduct(ProductIdentifier p)
        {
            vin = p.VIN;
            chassisId = p.ChassisId;
            regNumber = p.RegNumber;
            productId = p.ProductId;
        }
        public EswpsProduct(ProductIdentifierValues p)
        {
            vin = p.VIN;
            // Here the chassis id arrives in raw form and goes through
            // ChassisId.CreateIfValidChassisId instead of being taken as a ready ChassisId.
            chassisId = ChassisId.CreateIfValidChassisId(p.ChassisId);
            regNumber = p.RegNumber;
            productId = p.ProductId;
        }
        /// <summary>
        /// Describes a kind of product rather than an individual: no VIN, chassis id or
        /// registration number is set, so IsProductIndividual stays false until the product is
        /// connected.
        /// </summary>
        public EswpsProduct(Company company, ElectricalArchitecture electricalArchitecture, ProductType productType, ProductModel productModel)
        {
            this.company = company;
            this.electricalArchitecture = electricalArchitecture;
            this.productType = productType;
            this.productModel = productModel;
        }
        /// <summary>
        ///   Clones the specified product.
        /// </summary>
        public EswpsProduct(IEswpsProduct p)
        {
            // Assigns fields directly, so no PropertyChanged or other events fire; reference
            // values such as LogicalNodes and PossibleArchitectures end up shared with the source,
            // not copied.
            this.productId = p.ProductId;
            this.vin = p.VIN;
            this.chassisId = p.ChassisId;
            this.regNumber = p.RegNumber;
            this.company = p.Company;
            this.electricalArchitecture = p.ElectricalArchitecture;
            this.productType = p.ProductType;
            this.productModel = p.ProductModel;
            this.workOrder = p.WorkOrder;
            this.availableAt = p.AvailableAt;
            this.selectedAt = p.SelectedAt;
            this.physicalDataRetrievedAt = p.PhysicalDataRetrievedAt;
            this.centralDataRetrievedAt = p.CentralDataRetrievedAt;
            this.adapter = p.Adapter;
            this.selectedBy = p.SelectedBy;
            this.emissionLevel = p.EmissionLevel;
            this.mileage = p.Mileage;
            this.productMismatch = p.ProductMismatch;
            this.logicalNodes = p.LogicalNodes;
            this.isConnected = p.IsConnected;
            this.isKeyOffDetected = p.IsKeyOffDetected;
            this.hasBeenConnected = p.HasBeenConnected;
            this.isBusy = p.IsBusy;
            this.chassisProductionType = p.ChassisProductionType;
            this.possibleArchitectures = p.PossibleArchitectures;
        }
        public string ProductId
        {
            get { return productId; }
            set
            {
                // Like most setters here there is no equality check, so assigning the same value
                // again still raises PropertyChanged.
                productId = value;
                RaisePropertyChanged(() => ProductId);
            }
        }
        public string VIN
        {
            get { return vin; }
            set
            {
                vin = value;
                RaisePropertyChanged(() => VIN);
            }
        }
        public ChassisId ChassisId
        {
            get { return chassisId; }
            set
            {
                chassisId = value;
                RaisePropertyChanged(() => ChassisId);
            }
        }
        public string RegNumber
        {
            get { return regNumber; }
            set
            {
                regNumber = value;
                RaisePropertyChanged(() => RegNumber);
            }
        }
        /// <summary>
        /// Unlike most properties, SerialNumber raises no PropertyChanged, so bindings are not
        /// refreshed when it changes.
        /// </summary>
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                serialNumber = value;
            }
        }
        public Company Company
        {
            get { return company; }
            set
            {
                company = value;
                RaisePropertyChanged(() => Company);
            }
        }
        public ProductModel ProductModel
        {
            get { return productModel; }
            set
            {
                productModel = value;
                RaisePropertyChanged(() => ProductModel);
            }
        }
        public ElectricalArchitecture ElectricalArchitecture
        {
            get { return electricalArchitecture; }
            set
            {
                electricalArchitecture = value;
                RaisePropertyChanged(() => ElectricalArchitecture);
            }
        }
        public ProductType ProductType
        {
            get { return productType; }
            set
            {
                productType = value;
                RaisePropertyChanged(() => ProductType);
            }
        }
        public Adapter Adapter
        {
            get { return adapter; }
            set
            {
                // Raises the change for AdapterName, the value derived from the adapter, rather
                // than for Adapter itself; the assignment is wrapped in verbose entry and exit
                // tracing.
                Tracer.TraceVerboseEntered(value);
                adapter = value;
                RaisePropertyChanged(() => AdapterName);
                Tracer.TraceVerboseLeaving();
            }
        }
        public string AdapterName
        {
            get
            {
                // Returns an empty string, not null, when no adapter is set, so ToString and
                // bindings show nothing.
                if (adapter != null)
                {
                    return adapter.Name;
                }
                return string.Empty;
            }
        }
        public bool IsCurrentlySelected
        {
            get { return isCurrentlySelected; }
            set
            {
                isCurrentlySelected = value;
                RaisePropertyChanged(() => IsCurrentlySelected);
                // SelectedStateChanged fires after PropertyChanged, with the new value, on every
                // assignment.
                OnSelectedStateChanged(this.isCurrentlySelected);
            }
        }
        public string SelectedBy
        {
            get { return selectedBy; }
            set
            {
                selectedBy = value;
                RaisePropertyChanged(() => SelectedBy);
            }
        }
        public DateTime? AvailableAt
        {
            get { return availableAt; }
            set
            {
                availableAt = value;
                RaisePropertyChanged(() => AvailableAt);
            }
        }
        public DateTime? SelectedAt
        {
            get { return this.selectedAt; }
            set
            {
                selectedAt = value;
                RaisePropertyChanged(() => SelectedAt);
            }
        }
        public DateTime? PhysicalDataRetrievedAt
        {
            get { return physicalDataRetrievedAt; }
            set
            {
                physicalDataRetrievedAt = value;
                RaisePropertyChanged(() => PhysicalDataRetrievedAt);
                // IsProductDataValid reads this timestamp, so its change is raised as well.
                RaisePropertyChanged(() => IsProductDataValid);
            }
        }
        public DateTime? CentralDataRetrievedAt
        {
            get { return centralDataRetrievedAt; }
            set
            {
                centralDataRetrievedAt = value;
                RaisePropertyChanged(() => CentralDataRetrievedAt);
                // CentralData and IsCentralDataValid are both computed from this timestamp, so
                // their bindings are refreshed here too.
                RaisePropertyChanged(() => CentralData);
                RaisePropertyChanged(() => IsCentralDataValid);
            }
        }
        public ProductionType ChassisProductionType
        {
            get { return chassisProductionType; }
            set
            {
                chassisProductionType = value;
            }
        }
        public DateTime? ReloadedAt
        {
            get { return reloadedAt; }
            // Settable only inside the class; the ProductMismatch setter stamps it with local time
            // whenever a non-null mismatch is assigned.
            private set
            {
                reloadedAt = value;
                RaisePropertyChanged(() => ReloadedAt);
            }
        }
        public WorkOrder WorkOrder
        {
            get { return workOrder; }
            set
            {
                workOrder = value;
                RaisePropertyChanged(() => WorkOrder);
            }
        }
        public string EngineType
        {
            get { return engineType; }
            set
            {
                engineType = value;
                RaisePropertyChanged(() => EngineType);
            }
        }
        public string EmissionLevel
        {
            get { return emissionLevel; }
            set
            {
                emissionLevel = value;
                RaisePropertyChanged(() => EmissionLevel);
            }
        }
        public string TransmissionType
        {
            get { return transmissionType; }
            set
            {
                transmissionType = value;
                RaisePropertyChanged(() => TransmissionType);
            }
        }
        public string Mileage
        {
            get { return mileage; }
            set
            {
                mileage = value;
                RaisePropertyChanged(() => Mileage);
            }
        }
        public string BatteryVoltage
        {
            get { return batteryVoltage; }
            set
            {
                batteryVoltage = value;
                RaisePropertyChanged(() => BatteryVoltage);
                // BatteryVoltageChanged receives the string as stored; nothing is parsed here.
                OnBatteryVoltageChanged(batteryVoltage);
            }
        }
        public int ActiveFaultcodesCount
        {
            get { return activeFaultcodesCount; }
            set
            {
                activeFaultcodesCount = value;
                RaisePropertyChanged(() => ActiveFaultcodesCount);
                OnActiveFaultCodesCountChanged(activeFaultcodesCount);
            }
        }

        public ProductMismatch ProductMismatch
        {
            get { return productMismatch; }
            set
            {
                productMismatch = value;
                RaisePropertyChanged(() => ProductMismatch);
                // ProductMismatchBindingAlias reads the same field, so its change is raised
                // together with ProductMismatch.
                RaisePropertyChanged(() => ProductMismatchBindingAlias);
                OnProductMismatchChanged(productMismatch);
                // Assigning null clears the mismatch but leaves ReloadedAt at its previous value.
                if (value != null)
                {
                    ReloadedAt = DateTime.Now;
                }
            }
        }

        public InformationReliability InformationReliability
        {
            get
            {
                return informationReliability;
            }
            set
            {
                informationReliability = value;
                RaisePropertyChanged(() => InformationReliability);
                // IsProductDataValid depends on the reliability once physical data has been
                // retrieved, so it is refreshed too.
                RaisePropertyChanged(() => IsProductDataValid);
            }
        }
        public IList<INode> LogicalNodes
        {
            get { return logicalNodes; }
            set
            {
                logicalNodes = value;
                RaisePropertyChanged(() => LogicalNodes);
            }
        }
        public IList<ElectricalArchitecture> PossibleArchitectures
        {
            get { return possibleArchitectures; }
            set
            {
                // PossibleArchitectures and PossibleCompanies raise no notifications when
                // replaced.
                possibleArchitectures = value;
            }
        }
        public IList<Company> PossibleCompanies
        {
            get { return possibleCompanies; }
            set
            {
                possibleCompanies = value;
            }
        }
        public IList<ICentralNode> CentralNodes
        {
            get
            {
                // Builds a new list on each read from the logical nodes' central counterparts,
                // skipping nodes without one; changing the returned list does not affect the
                // product.
                IList<ICentralNode> nodes = new List<ICentralNode>();

                if (logicalNodes != null)
                {
                    foreach (INode node in logicalNodes)
                    {
                        if (node.CentralNode != null)
                        {
                            nodes.Add(node.CentralNode);
                        }
                    }
                }

                return nodes;
            }
        }

        public IList<IPhysicalNode> PhysicalNodes
        {
            get
            {
                // Same pattern as CentralNodes, collecting each logical node's physical
                // counterpart into a fresh list.
                IList<IPhysicalNode> nodes = new List<IPhysicalNode>();

                if (logicalNodes != null)
                {
                    foreach (INode node in logicalNodes)
                    {
                        if (node.PhysicalNode != null)
                        {
                            nodes.Add(node.PhysicalNode);
                        }
                    }
                }

                return nodes;
            }
        }
        public ProductMismatch ProductMismatchBindingAlias
        {
            get
            {
                // Never returns null: a fresh empty ProductMismatch is handed out when none is
                // set, so bindings to its members get an object; the private setter ignores its
                // value.
                if (productMismatch == null)
                {
                    return new ProductMismatch();
                }
                return productMismatch;
            }
            private set
            {
            }
        }

        public bool IsConnected
        {
            get { return isConnected; }
            set
            {
                isConnected = value;
                // HasBeenConnected is updated before PropertyChanged and ConnectivityChanged fire,
                // so handlers already see it true; assigning false leaves it unchanged.
                HasBeenConnected = value;
                RaisePropertyChanged(() => IsConnected);
                OnConnectivityChanged(this.isConnected);
            }
        }
        public bool IsKeyOffDetected
        {
            get { return isKeyOffDetected; }
            set
            {
                isKeyOffDetected = value;
            }
        }
        /// <summary>
        ///   Get a value that indicates if the product has been connected before - will remain true even if the product
        ///   is disconnected
        /// </summary>
        public bool HasBeenConnected
        {
            get { return hasBeenConnected; }
            set
            {
                // ORs the new value with the stored one, so true then false leaves it true.
                hasBeenConnected = value || hasBeenConnected;
            }
        }
        public bool? IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }
        public bool? CentralData
        {
            get
            {
                // Three-state result: true when the retrieval time is real (year above 1), false
                // when it is the year-1 default or when no time is recorded but a chassis id or
                // VIN exists, and null otherwise. Example: no timestamp and VIN set gives false;
                // no timestamp and no identifiers gives null.
                if (this.CentralDataRetrievedAt != null)
                {
                    if (CentralDataRetrievedAt.Value.Year > 1)
                    {
                        return true;
                    }
                    return false;
                }
                else if (ChassisId != null || VIN != null)
                {
                    return false;
                }
                return null;
            }
        }
        public IProductIdentifier ProductIdentifier
        {
            get
            {
                // Builds a new identifier from the current four values on each read.
                return new ProductIdentifier(VIN, ChassisId, RegNumber, ProductId);
            }
        }
        public bool IsEmptyProduct
        {
            get
            {
                // Empty only when there is no product id, no chassis id, VIN or registration
                // number, and no classification; a model with a non-empty Id, or an architecture
                // or type with Id zero or higher, counts as set. Example: an architecture with Id
                // 0 alone makes the product non-empty.
                if (!string.IsNullOrEmpty(productId))
                {
                    return false;
                }
                if (chassisId != null || !string.IsNullOrEmpty(vin) || !string.IsNullOrEmpty(regNumber))
                {
                    return false;
                }
                if ((productModel != null && !string.IsNullOrEmpty(productModel.Id))
                || (electricalArchitecture != null && electricalArchitecture.Id >= 0)
                || (productType != null && productType.Id >= 0))
                {
                    return false;
                }
                return
                true;
            }
        }
        public bool IsProductIndividual
        {
            get
            {
                // Any instance identifier, or a live connection on its own, makes the product an
                // individual; classification plays no part.
                if (chassisId != null || !string.IsNullOrEmpty(vin) || !string.IsNullOrEmpty(regNumber) || isConnected)
                {
                    return true;
                }
                return false;
            }
        }
        public bool IsProductModel
        {
            get
            {
                // Uses the same classification test as the last check in IsEmptyProduct.
                if ((productModel != null && !string.IsNullOrEmpty(productModel.Id))
                || (electricalArchitecture != null && electricalArchitecture.Id >= 0)
                || (productType != null && productType.Id >= 0))
                {
                    return true;
                }
                return false;
            }
        }
        public bool NeedsMultipleCanSupport
        {
            get
            {
                // Needs both an adapter and an emission level; then true only when the adapter
                // reports MultiChannelSupport.Required and the emission level contains one of the
                // two literal markers, matched as a case-sensitive substring.
                if (adapter != null && !string.IsNullOrEmpty(emissionLevel))
                {
                    return adapter.MultipleCanChannelSupport.Equals(MultiChannelSupport.Required) && (emissionLevel.Contains("US10 + OBD2013") || emissionLevel.Contains("US14 + OBD2014"));
                }
                return false;
            }
        }
        /// <summary>
        ///   Re-loads the data.
        /// </summary>
        /// <param name="p">The product.</param>
        public void ReloadData(IEswpsProduct p)
        {
            // Assigns through the public setters rather than the fields, so each value raises
            // PropertyChanged and the selection, battery voltage, fault count, mismatch and
            // connectivity events fire as if set one by one.
            ProductId = p.ProductId;
            VIN = p.VIN;
            ChassisId = p.ChassisId;
            RegNumber = p.RegNumber;
            SerialNumber = p.SerialNumber;
            Company = p.Company;

            // When the source counts as empty, its classification objects are not copied; freshly
            // constructed defaults are assigned instead.
            if (p.IsEmptyProduct)
            {
                ElectricalArchitecture = new ElectricalArchitecture();
                ProductType = new ProductType();
                ProductModel = new ProductModel();
            }
            else
            {
                ElectricalArchitecture = p.ElectricalArchitecture;
                ProductType = p.ProductType;
                ProductModel = p.ProductModel;
            }

            WorkOrder = p.WorkOrder;
            IsCurrentlySelected = p.IsCurrentlySelected;
            AvailableAt = p.AvailableAt;
            SelectedAt = p.SelectedAt;
            PhysicalDataRetrievedAt = p.PhysicalDataRetrievedAt;
            CentralDataRetrievedAt = p.CentralDataRetrievedAt;
            // Keeps the current adapter when the source has none, so a non-null adapter is only
            // replaced by another non-null one.
            if (Adapter == null || p.Adapter != null)
            {
                Adapter = p.Adapter;
            }

            BatteryVoltage = p.BatteryVoltage;

            SelectedBy = p.SelectedBy;
            EmissionLevel = p.EmissionLevel;
            ActiveFaultcodesCount = p.ActiveFaultcodesCount;
            Mileage = p.Mileage;
            // A non-null mismatch also stamps ReloadedAt through the ProductMismatch setter.
            ProductMismatch = p.ProductMismatch;
            LogicalNodes = p.LogicalNodes;
            // Set after identity, classification, timestamps and mismatch, so ConnectivityChanged
            // handlers see those reloaded values; a false value does not reset HasBeenConnected.
            IsConnected = p.IsConnected;
            IsKeyOffDetected = p.IsKeyOffDetected;
            IsBusy = p.IsBusy;
            ChassisProductionType = p.ChassisProductionType;
            PossibleArchitectures = p.PossibleArchitectures;
            PossibleCompanies = p.PossibleCompanies;
        }
        /// <summary>
        ///   Determines if the product is ready to communicate or not.
        /// </summary>
        /// <returns>
        ///   True if the product is connected and no key off is detected - false otherwise
        /// </returns>
        public bool IsReadyToCommunicate()
        {
            // Needs an individual product, a live connection and no detected key-off.
            return IsProductIndividual && this.IsConnected && !IsKeyOffDetected;
        }

        public bool IsSameProduct(IEswpsProduct product)
        {
            // Tries chassis id equality, then product id, then VIN; the string checks ignore case
            // and are skipped when this product's own value is null or empty, so two products
            // without identifiers never match, and the other product is read only once one of this
            // product's identifiers is set.
            if (ChassisId != null && ChassisId.Equals(product.ChassisId))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(ProductId) && string.Compare(ProductId, product.ProductId, true) == 0)
            {
                return true;
            }
            if (!string.IsNullOrEmpty(VIN) && string.Compare(VIN, product.VIN, true) == 0)
            {
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            string str = "";
            str += "productId=" + this.ProductId;
            str += ", vin=" + this.VIN;
            // Null values concatenate as empty text, so missing fields show as "key="; the chassis
            // parts are written empty explicitly because reading them needs a ChassisId.
            if (this.ChassisId != null)
            {
                str += ", chassisSeries=" + ChassisId.ChassisSeries;
                str += ", chassisNumber=" + ChassisId.ChassisNumber;
            }
            else
            {
                str += ", chassisSeries=";
                str += ", chassisNumber=";
            }
            str += ", regNumber=" + this.RegNumber;
            str += ", company=" + Company;
            str += ", model=" + ProductModel;
            str += ", electricalSystem=" + ElectricalArchitecture;
            str += ", productType=" + ProductType;
            str += ", busy=" + (IsBusy != null ? IsBusy.ToString() : "");
            str += ", availableAt=" + (AvailableAt != null ? AvailableAt.ToString() : "");
            str += ", selectedAt=" + (SelectedAt != null ? SelectedAt.ToString() : "");
            str += ", centralDataRetrievedAt=" + (CentralDataRetrievedAt != null ? CentralDataRetrievedAt.ToString() : "");
            str += ", adapterName=" + AdapterName;
            str += ", selectedBy=" + SelectedBy;
            return str;
        }
        #region Events

        public bool AllNodesSupportSoftware
        {
            get
            {
                // Enumerable.All returns true for an empty sequence, so a product without physical
                // nodes reports that all nodes support software.
                return PhysicalNodes.All(x => x.IsSoftwareSupported);
            }
        }
        public event ConnectivityChangedEventHandler ConnectivityChanged;
        /// <summary>
        /// Each On helper raises its event only when a handler is subscribed; the matching setters
        /// call them after raising PropertyChanged.
        /// </summary>
        private void OnConnectivityChanged(bool isConnected)
        {
            if (ConnectivityChanged != null)
            {
                ConnectivityChanged(this, new ConnectivityChangedEventArgs(isConnected));
            }
        }
        public event SelectedStateChangedEventHandler SelectedStateChanged;
        private void OnSelectedStateChanged(bool isSelected)
        {
            if (SelectedStateChanged != null)
            {
                SelectedStateChanged(this, new SelectedStateChangedEventArgs(isSelected));
            }
        }

        public event ProductMismatchChangedEventHandler ProductMismatchChanged;
        private void OnProductMismatchChanged(ProductMismatch productMismatch)
        {
            if (ProductMismatchChanged != null)
            {
                ProductMismatchChanged(this, new ProductMismatchChangedEventArgs(productMismatch));
            }
        }
        public event FaultCodesCountChangedEventHandler ActiveFaultCodesCountChanged;
        private void OnActiveFaultCodesCountChanged(int count)
        {
            if (ActiveFaultCodesCountChanged != null)
            {
                ActiveFaultCodesCountChanged(this, new FaultCodesCountChangedEventArgs(count));
            }
        }
        public event BatteryVoltageChangedEventHandler BatteryVoltageChanged;
        private void OnBatteryVoltageChanged(string voltage)
        {
            if (BatteryVoltageChanged != null)
            {
                BatteryVoltageChanged(this, new BatteryVoltageChangedEventArgs(voltage));
            }
        }
        #endregion

        public bool IsCentralDataValid
        {
            get
            {
                // A missing timestamp, or the year-1 default, counts as valid; otherwise central
                // data stays valid for one day from retrieval in local time. Example: retrieved at
                // 10:00 yesterday and read at 09:00 today gives 10:00 today >= 09:00, so true;
                // read at 11:00 it is false.
                if (this.centralDataRetrievedAt == null || this.centralDataRetrievedAt.Value.Year == 1)
                {
                    return true;
                }
                return centralDataRetrievedAt.Value.AddDays(1) >= DateTime.Now;
            }
        }
        public bool IsProductDataValid
        {
            get
            {
                // Physical data without a real timestamp counts as valid; once retrieved, validity
                // depends solely on InformationReliability being Strong.
                if (this.physicalDataRetrievedAt == null || this.physicalDataRetrievedAt.Value.Year == 1)
                {
                    return true;
                }
                return this.InformationReliability == InformationReliability.Strong;
            }
        }
    }
}
