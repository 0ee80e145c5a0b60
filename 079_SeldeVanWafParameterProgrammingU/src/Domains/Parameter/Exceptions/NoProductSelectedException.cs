/*
 * Signals that no product is selected. A catch of ParameterException also handles this type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class NoProductSelectedException : ParameterException {
		public NoProductSelectedException() {
		}

		public NoProductSelectedException(string message) : base(message) {
		}

		public NoProductSelectedException(string message, Exception innerException) : base(message,innerException) {
		}

		/// <summary>
		/// Called by the runtime during deserialization to restore the stored message and inner
		/// exception.
		/// </summary>
		public NoProductSelectedException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
