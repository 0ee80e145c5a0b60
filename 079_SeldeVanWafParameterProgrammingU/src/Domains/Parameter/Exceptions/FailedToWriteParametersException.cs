/*
 * Signals that writing parameters failed. It shares the ParameterException base with the read
 * failure, so one handler can cover both directions when that is wanted.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class FailedToWriteParametersException : ParameterException {
		public FailedToWriteParametersException() {
		}

		public FailedToWriteParametersException(string message) : base(message) {
		}

		public FailedToWriteParametersException(string message, Exception innerException) : base(message,innerException) {
		}

		public FailedToWriteParametersException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
