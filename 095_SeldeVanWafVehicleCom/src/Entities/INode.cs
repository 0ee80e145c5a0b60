namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System;
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Common.Enums;
	using SeldeVan.Waf.VehicleCom.Results;

	public interface INode : IElement, ICloneable
	{
		/// <summary>Gets the number of faults.</summary>
		/// <value>The number of faults.</value>
		int FaultCount { get;}

		/// <summary>Gets the faults.</summary>
		/// <value>The faults.</value>
		IList<IFault> Faults { get; }

		/// <summary>Gets the identifier.</summary>
		/// <value>The identifier.</value>
		INodeId Id { get; }

		/// <summary>Gets the main software part number.</summary>
		/// <value>The main software part number.</value>
		string MswPartnumber { get; }

		/// <summary>Gets the parameters.</summary>
		/// <value>The parameters.</value>
		IList<IParameter> Parameters { get; }

		/// <summary>Gets the protocol.</summary>
		/// <value>The protocol.</value>
		Protocol Protocol { get; }

		/// <summary>Fills the given results.</summary>
		/// <param name="result">The result.</param>
		void Fill(IFaultResults result);

		/// <summary>Fills the given parameter results.</summary>
		/// <param name="results">The results.</param>
		void Fill(IParameterResults results);

		/// <summary>Gets the physical address.</summary>
		/// <value>The physical address.</value>
		string PhysicalAddress { get;  }
	}
}
