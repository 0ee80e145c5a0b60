/*
 * Signals an attempt to write a parameter value that cannot be written, as a ParameterException
 * subtype. Apart from the parameterless constructor's fixed message, every constructor passes its
 * arguments unchanged to the base class. This includes the serialization constructor, which is
 * used when a serialized instance is rebuilt.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions
{
	/// <summary>
	/// Exception that indicates that a value is not writable.
	/// </summary>
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ValueNotWritableException : ParameterException
	{
		/// <summary>
		/// Fixed default message for callers that raise the exception without context. It does not
		/// name the parameter, so a caller that needs that must pass its own message.
		/// </summary>
		public ValueNotWritableException() : base("Value is not writable.") { }

		/// <summary>
		/// Initializes a new instance of the ValueNotWritableException class with a specified error message.
		/// </summary>
		public ValueNotWritableException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the ValueNotWritableException class with a specified
		/// error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		public ValueNotWritableException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the ValueNotWritableException class with serialized data.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2#",
			Justification="Code Contract 'Requires' should ensure this always contains a valid value.")]
		public ValueNotWritableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
