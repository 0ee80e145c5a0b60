/*
 * Signals that a parameter value is absent, as a ParameterException subtype. The parameterless
 * constructor supplies a fixed default message. The other constructors pass a caller's message,
 * inner exception or serialized data unchanged to the base class; the runtime needs the
 * serialization constructor to rebuild the exception after deserialization.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions
{
	/// <summary>
	/// Exception that indicates that a value is not present.
	/// </summary>
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class NoValueException : ParameterException
	{
		/// <summary>
		/// Gives the exception a fixed, non-empty message when the caller has nothing more specific
		/// to report about which value is missing.
		/// </summary>
		public NoValueException():base("Value is not present.") { }

		/// <summary>
		/// Initializes a new instance of the NoValueException class with a specified error message.
		/// </summary>
		public NoValueException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the NoValueException class with a specified
		/// error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		public NoValueException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the NoValueException class with serialized data.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2#",
			Justification="Code Contract 'Requires' should ensure this always contains a valid value.")]
		public NoValueException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
