/*
 * Named, described parameter with an identifier and a typed value record.
 */
namespace SeldeVan.Waf.VehicleCom.Entities
{
	using SeldeVan.Waf.VehicleCom.Common;

	public interface IParameter
	{
		string Caption { get; }

		string Description { get; }

		IParameterId Id { get; }

		IValueRecord Value { get; }

		/// <summary>
		/// Takes another parameter as input and returns nothing.
		/// </summary>
		void Fill(IParameter parameter);
	}
}
