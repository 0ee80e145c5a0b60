/*
 * Signals that a parameter is not found in the product. It carries no parameter identifier, so any
 * detail must travel in the message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ParameterNotFoundInProductException : ParameterException {
		public ParameterNotFoundInProductException() {
		}

		public ParameterNotFoundInProductException(string message) : base(message) {
		}

		public ParameterNotFoundInProductException(string message, Exception innerException) : base(message,innerException) {
		}

		public ParameterNotFoundInProductException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
