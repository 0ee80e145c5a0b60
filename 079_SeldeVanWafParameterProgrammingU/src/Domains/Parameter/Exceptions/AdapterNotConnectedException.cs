/*
 * Signals an adapter that is not connected. It is kept distinct from AdapterNotAvailableException
 * so callers can tell the two adapter states apart, while a catch of ParameterException still
 * handles both.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class AdapterNotConnectedException : ParameterException {
		public AdapterNotConnectedException() {
		}

		public AdapterNotConnectedException(string message) : base(message) {
		}

		public AdapterNotConnectedException(string message, Exception innerException) : base(message,innerException) {
		}

		public AdapterNotConnectedException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
