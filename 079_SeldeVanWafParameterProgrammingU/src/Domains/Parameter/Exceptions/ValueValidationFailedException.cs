/*
 * Signals that a parameter value was rejected by validation, as a ParameterException subtype.
 * Callers pass their own message, optionally with an inner exception, or let a constructor build
 * one. The serialization constructor lets the runtime rebuild the exception from SerializationInfo
 * when it is deserialized.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions
{
	/// <summary>
	/// Exception that indicates that validation of value has failed.
	/// </summary>
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ValueValidationFailedException : ParameterException
	{
		/// <summary>
		/// Used when no detail is known, so the message is never empty, but it does not say which
		/// value failed.
		/// </summary>
		public ValueValidationFailedException():base("Invalid value") { }

		/// <summary>
		/// Builds the message from the rejected value and the reason. For example, value 300 with
		/// detail "above 255" gives "Invalid value 300 : above 255". A null value shows as nothing
		/// between the two spaces.
		/// </summary>
		public ValueValidationFailedException(object value, string validationDetail) :
			base(string.Format("Invalid value {0} : {1}", value, validationDetail)) { }

		/// <summary>
		/// Initializes a new instance of the ValueValidationFailedException class with a specified error message.
		/// </summary>
		public ValueValidationFailedException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the ValueValidationFailedException class with a specified
		/// error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		public ValueValidationFailedException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the ValueValidationFailedException class with serialized data.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2#",
			Justification="Code Contract 'Requires' should ensure this always contains a valid value.")]
		public ValueValidationFailedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
