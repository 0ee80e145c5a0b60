/*
 * Signals that reading parameters failed. The two-argument constructor keeps the underlying error
 * as InnerException, so the cause is not lost when it is wrapped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class FailedToReadParametersException : ParameterException {
		public FailedToReadParametersException() {
		}

		public FailedToReadParametersException(string message) : base(message) {
		}

		public FailedToReadParametersException(string message, Exception innerException) : base(message,innerException) {
		}

		public FailedToReadParametersException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
