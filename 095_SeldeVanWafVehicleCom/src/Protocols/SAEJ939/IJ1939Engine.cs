namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.SaeJ1939;

	public interface IJ1939Engine
	{
		/// <summary>Gets or sets the block timeout.</summary>
		/// <value>The block timeout.</value>
		int BlockTimeout { get; set; }

		/// <summary>Gets or sets the client address.</summary>
		/// <value>The client address.</value>
		byte ClientAddress { get; set; }

		short ClaimAddress();

		/// <summary>Removes all filters.</summary>
		short RemoveAllFilters();

		List<IJ1939Message> RequestPgn(byte dAddress, byte sAddress, int pgn, byte priority, int timeout, bool acknowledge = false);

		/// <summary>Passes all filters.</summary>
		short FiltersPassAll();

		/// <summary>Discard all filters.</summary>
		short FiltersDiscardAll();
	}
}
