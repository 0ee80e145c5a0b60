namespace SeldeVan.Waf.VehicleCom.DataSource
{
	using System.Collections.Generic;
	using SeldeVan.Waf.VehicleCom.Entities;

	/// <summary>
	/// J1939 data source that turns numeric codes into readable captions in a chosen language.
	/// </summary>
	public interface IJ1939DataSource : IDataSource
	{
		/// <summary>
		/// Selects the language of the captions returned below; GetSupportedLanguages lists the
		/// choices.
		/// </summary>
		string Language { get; set; }

		string GetSPNCaption(int spn);

		string GetFMICaption(int fmi);

		string GetNodeCaption(byte sourceaddress);

		/// <summary>
		/// Maps each node's source address byte to its caption.
		/// </summary>
		Dictionary<byte, string> GetAllNodeCaptions();

		IEnumerable<string> GetSupportedLanguages();
	}
}
