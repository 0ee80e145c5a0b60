namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
	using SeldeVan.Waf.VehicleCom.Entities;

	/// <summary>
	/// J1939 node that adds an ECU identifier, a one-byte Mid and a settable caption for that Mid.
	/// </summary>
	public interface IJ1939Node : INode
	{
		J1939EcuIdentifier Identification { get; }

		byte Mid { get;}

		string MidCaption
		{
			get;
			set;
		}
	}
}
