namespace SeldeVan.Waf.VehicleCom.Entities
{
	using System;

	/// <summary>Calibration identification and verification number of a node.</summary>
	public interface ICalibration : IElement, ICloneable
	{
	}
}
