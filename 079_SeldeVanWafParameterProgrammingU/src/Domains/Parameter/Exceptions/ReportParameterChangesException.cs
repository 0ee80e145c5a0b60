using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	/// <summary>
	/// Exception that indicates problem with reporting parameter changes.
	/// </summary>
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ReportParameterChangesException : ParameterException {
		/// <summary>
		/// Initializes a new instance of the ReportParameterChangesException class.
		/// </summary>
		public ReportParameterChangesException() { }

		/// <summary>
		/// Initializes a new instance of the ReportParameterChangesException class with a specified error message.
		/// </summary>
		public ReportParameterChangesException(string message) : base(message) { }

		/// <summary>
		/// Initializes a new instance of the ReportParameterChangesException class with a specified
		/// error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		public ReportParameterChangesException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// Initializes a new instance of the ReportParameterChangesException class with serialized data.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2#",
			Justification="Code Contract 'Requires' should ensure this always contains a valid value.")]
		public ReportParameterChangesException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
