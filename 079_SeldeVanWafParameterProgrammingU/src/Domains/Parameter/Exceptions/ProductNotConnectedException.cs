using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	/// <summary>
	/// Exception that indicates product is not connected to PC.
	/// </summary>
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ProductNotConnectedException : ParameterException {
		/// <summary>
		/// Initializes a new instance of the ProductNotConnectedException class.
		/// </summary>
		public ProductNotConnectedException() { }

		/// <summary>
		/// Initializes a new instance of the ProductNotConnectedException class with a specified error message.
		/// </summary>
		public ProductNotConnectedException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the ProductNotConnectedException class with a specified
		/// error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		public ProductNotConnectedException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the ProductNotConnectedException class with serialized data.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2#",
			Justification="Code Contract 'Requires' should ensure this always contains a valid value.")]
		public ProductNotConnectedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
