using IJ1939ParameterId = SeldeVan.Waf.VehicleCom.Entities.IParameterId;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	/// <summary>
	/// An instance of this identify a SAE-J1939 parameter.
	/// Typically the <see cref="ParameterCode">string.</see> representation of an SAE-J1939 SPN.
	/// A good practice is to derive this struct according to protocol (and hardware) specific needs instead of directly creating instances of this
	/// struct. This also makes the code more readable.
	/// </summary>
	public struct J1939ParameterId : IJ1939ParameterId
	{
		private string _parameterCode;

		/// <summary>
		/// A constructor to simplify the members assignment of the <see cref="J1939ParameterId"/> structure.
		/// </summary>
		/// <param name="parameterCode">The string representation of the SAE-J1939 parameter code.</param>
		public J1939ParameterId(string parameterCode)
		{
			Tracer.TraceVerboseEntered();
			_parameterCode = parameterCode;
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// The parameter code (SPN).
		/// </summary>
		public string ParameterCode
		{
			get { return _parameterCode; }
		}

		public string Code
		{
			get { return _parameterCode; }
		}

		/// <summary>
		/// The parameter code (SPN) converted to a <see cref="string">standard string object</see>.
		/// </summary>
		public override string ToString()
		{
			return _parameterCode;
		}
	}
}
