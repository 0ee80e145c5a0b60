/*
 * Signals that a new product was detected. It stores no product data, so callers needing details
 * must put them into the message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class NewProductDetectedException : ParameterException {
		public NewProductDetectedException() {
		}

		public NewProductDetectedException(string message) : base(message) {
		}

		public NewProductDetectedException(string message, Exception innerException) : base(message,innerException) {
		}

		public NewProductDetectedException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
