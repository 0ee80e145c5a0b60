using System;
using System.Collections.Generic;
using System.ComponentModel;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    /// <summary>Behaves as a eswps product.</summary>
    public interface IEswpsProduct : INotifyPropertyChanged
    {
        #region Events

        /// <summary>Fired when active faultcodes count changed.</summary>
        event Events.FaultCodesCountChangedEventHandler ActiveFaultCodesCountChanged;

        /// <summary>Fired when battery voltage state changed.</summary>
        event Events.BatteryVoltageChangedEventHandler BatteryVoltageChanged;

        /// <summary>Fired when connectivity state changed.</summary>
        event Events.ConnectivityChangedEventHandler ConnectivityChanged;

        /// <summary>
        /// Fired when a product mismatch has occurred.
        /// </summary>
        event Events.ProductMismatchChangedEventHandler ProductMismatchChanged;

        /// <summary>Fired when product selected state changed.</summary>
        event Events.SelectedStateChangedEventHandler SelectedStateChanged;

       
        #endregion // Events

        #region Properties
        /// <summary>Gets and sets the active faultcodes count.</summary>
        int ActiveFaultcodesCount { get; set; }

        /// <summary>Gets and sets the adapter information.</summary>
        Adapter Adapter { get; set; }

        /// <summary>Get the adapter name., "TT3", "CANtech" or "None"</summary>
        string AdapterName { get; }

        /// <summary>Gets a value indicating whether all ECUS supports sw.</summary>
        bool AllNodesSupportSoftware { get; }

        /// <summary>Gets and sets the available at.</summary>
        DateTime? AvailableAt { get; set; }

        /// <summary>Gets and sets the battery voltage.</summary>
        string BatteryVoltage { get; set; }

        /// <summary>Gets the central data indicator.</summary>
        bool? CentralData { get; }

        /// <summary>Gets and sets the central data retrieved at.</summary>
        DateTime? CentralDataRetrievedAt { get; set; }

        /// <summary>Gets the central nodes.</summary>
        IList<ICentralNode> CentralNodes { get; }

        /// <summary>Gets and sets the chassis id.</summary>
        ChassisId ChassisId { get; set; }

        /// <summary>Gets and sets the chassis production type.</summary>
        ProductionType ChassisProductionType { get; set; }

        /// <summary>Gets and sets the company.</summary>
        Company Company { get; set; }

        /// <summary>Gets and sets the electrical architecture.</summary>
        ElectricalArchitecture ElectricalArchitecture { get; set; }

        /// <summary>Gets and sets the emission level.</summary>
        string EmissionLevel { get; set; }

        /// <summary>Gets and sets the engine type.</summary>
        string EngineType { get; set; }

        /// <summary>Gets and sets the "Connection has been. established" flag.</summary>
        bool HasBeenConnected { get; set; }

        /// <summary>Gets and sets the information reliability.</summary>
        InformationReliability InformationReliability { get; set; }

        /// <summary>Whether it is busy or not</summary>
        bool? IsBusy { get; set; }

		/// <summary>Gets a value indicating whether the central data is valid.</summary>
		bool IsCentralDataValid { get; }

        /// <summary>Gets and sets the connected indicator.</summary>
        bool IsConnected { get; set; }

        /// <summary>Gets and sets the "Product information is currently displayed in ui." indicator.</summary>
        bool IsCurrentlySelected { get; set; }

        /// <summary>Gets the indicator for empty product.</summary>
        bool IsEmptyProduct { get; }

        /// <summary>Gets and sets the "KeyOffDetected" state.</summary>
        bool IsKeyOffDetected { get; set; }

        /// <summary>Gets a value indicating whether product data is valid, i.e. not in a "de-selected" or "recently selected" state.</summary>
        bool IsProductDataValid { get; }    

        /// <summary>Gets the indicator for product individual.</summary>
        bool IsProductIndividual { get; }

        /// <summary>Gets the indicator for product model.</summary>
        bool IsProductModel { get; }

        /// <summary>Gets and sets the logical nodes.</summary>
        IList<INode> LogicalNodes { get; set; }

        /// <summary>Gets and sets the mileage.</summary>
        string Mileage { get; set; }

        /// <summary>Gets a value indicating whether this product needs multiple CAN support.</summary>
        bool NeedsMultipleCanSupport { get; }

        /// <summary>Gets and sets the physical data retrieved at.</summary>
        DateTime? PhysicalDataRetrievedAt { get; set; }

        /// <summary>Gets the physical nodes.</summary>
        IList<IPhysicalNode> PhysicalNodes { get; }

        /// <summary>Gets and sets the electrical architectures that this product could belong to.</summary>
        IList<ElectricalArchitecture> PossibleArchitectures { get; set; }

        /// <summary>Gets and sets the companies that this product could belong to.</summary>
        IList<Company> PossibleCompanies { get; set; }

        /// <summary>Gets and sets the product id.</summary>
        string ProductId { get; set; }

        /// <summary>Gets the product identifier.</summary>
        IProductIdentifier ProductIdentifier { get; }

        /// <summary>Gets and sets the product mismatch.</summary>
        ProductMismatch ProductMismatch { get; set; }

        /// <summary>Gets the product mismatch with redundant getter for alias that can be used by bindings.</summary>
        ProductMismatch ProductMismatchBindingAlias { get; }

        /// <summary>Gets and sets the product model.</summary>
        ProductModel ProductModel { get; set; }

        /// <summary>Gets and sets the product type..</summary>
        ProductType ProductType { get; set; }

        /// <summary>Gets and sets the reg number (vehicle registration).</summary>
        string RegNumber { get; set; }

        /// <summary>Gets the centraldata or physicaldata retrieved at.</summary>
        DateTime? ReloadedAt { get; }

        /// <summary>Gets and sets the selected at.</summary>
        DateTime? SelectedAt { get; set; }

        /// <summary>Gets and sets the selected by.</summary>
        string SelectedBy { get; set; }

        /// <summary>Gets and sets the serial number.</summary>
        string SerialNumber { get; set; }

        /// <summary>Gets and sets the transmission type.</summary>
        string TransmissionType { get; set; }

        /// <summary>Gets and sets the VIN. Vehicle Identification Number.</summary>
        string VIN { get; set; }

        /// <summary>Gets and sets the work order.</summary>
        WorkOrder WorkOrder { get; set; }

        #endregion // Properties

        #region Methods
        /// <summary>Determines whether the specified product is same product.</summary>
        /// <param name="product">The product.</param>
        /// <returns><c>true</c> if the specified product is same product; otherwise, <c>false</c>.</returns>
        bool IsSameProduct(IEswpsProduct product);

        /// <summary>Reload the data in IEswpsProduct.</summary> 
        /// <param name="p">IEswpsProduct.</param>
        void ReloadData(IEswpsProduct p);

        /// <summary>
        /// Check if product is in state where reading can start.
        /// Connected, has a selected product with valid product data.
        /// </summary>
        bool IsReadyToCommunicate();
        #endregion //Methods
    }
}
