/*
 * Signals that writing parameters is not authorized. The distinct type lets handlers treat a
 * permission refusal apart from a failed write.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class NotAuthorizedToWriteParametersException : ParameterException {
		public NotAuthorizedToWriteParametersException() {
		}

		public NotAuthorizedToWriteParametersException(string message) : base(message) {
		}

		public NotAuthorizedToWriteParametersException(string message, Exception innerException) : base(message,innerException) {
		}

		public NotAuthorizedToWriteParametersException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
