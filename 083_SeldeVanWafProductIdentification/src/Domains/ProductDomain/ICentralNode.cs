using System.Collections.Generic;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
	/// <summary>Interface for central node.</summary>
	public interface ICentralNode
	{
		#region Properties
		/// <summary>Gets the brand.</summary>
		string Brand { get; }

		/// <summary>Gets the chassis id.</summary>
		ChassisId ChassisId { get; }

		/// <summary>Gets and sets the data components.</summary>
		List<DataComponent> DataComponents { get; set; }

        /// <summary>Gets the default caption.</summary>
        string DefaultCaption { get; }

		/// <summary>Gets and sets the hardwares.</summary>
		List<HardwareComponent> HardwareComponents { get; set; }

		/// <summary>Gets a value indicating whether this instance is locked.</summary>
		bool IsLocked { get; }

		/// <summary>Gets or sets the lock status.</summary>
		LockStatus LockStatus { get; set; }

		/// <summary>Gets the node description.</summary>
		string NodeDescription { get; }

		/// <summary>Gets the node name.</summary>
		INodeName NodeName { get; }

		/// <summary>Gets and sets the softwares.</summary>
		List<SoftwareComponent> SoftwareComponents { get; set; }
		#endregion // Properties
	}
}
