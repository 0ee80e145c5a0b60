using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
	/// <summary>Interface for physical node.</summary>
	public interface IPhysicalNode
	{
		#region Properties
		/// <summary>Gets the node description.</summary>
		string NodeDescription { get; }

		/// <summary>Gets the node name.</summary>
		INodeName NodeName { get; }

		/// <summary>Gets the chassis id.</summary>
		ChassisId ChassisId { get; }

		/// <summary>Gets and sets the hardware components.</summary>
		List<HardwareComponent> HardwareComponents { get; set; }

		/// <summary>Gets and sets the software components.</summary>
		List<SoftwareComponent> SoftwareComponents { get; set; }

		/// <summary>Gets and sets the data components.</summary>
		List<DataComponent> DataComponents { get; set; }

		/// <summary>Gets or sets a value indicating whether this instance is software supported.</summary>
		bool IsSoftwareSupported { get; set; }

		/// <summary>Gets the electrical architecture.</summary>
		ElectricalArchitecture ElectricalArchitecture { get; }

        string Brand { get; }

	    string DefaultCaption { get; }

	    #endregion // Properties
	}
}
