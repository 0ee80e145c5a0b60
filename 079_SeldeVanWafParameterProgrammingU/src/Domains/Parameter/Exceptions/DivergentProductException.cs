/*
 * Signals a divergent product. As with its siblings, the type itself is the information, since it
 * holds nothing beyond the message and inner exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class DivergentProductException : ParameterException {
		public DivergentProductException() {
		}

		public DivergentProductException(string message) : base(message) {
		}

		public DivergentProductException(string message, Exception innerException) : base(message,innerException) {
		}

		public DivergentProductException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
